namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class VertexPositionNormalProxy
	{
		/// <summary>
		/// Creates the native vertex with position and normal; the proxy made over it owns it.
		/// </summary>
		private static DirectContext3DVertexPositionNormal* Create(XYZProxy position, XYZProxy normal)
		{
			var vertex = (DirectContext3DVertexPositionNormal*)Module1.@new((ulong)sizeof(DirectContext3DVertexPositionNormal));
			vertex->Base.Format = DirectContext3DVertexFormatBits.Enum.PositionNormal;
			Module1.ConvertXYZToNative(position, (XYZUtils.XYZ*)vertex->Position, null);
			Module1.ConvertXYZToNative(normal, (XYZUtils.XYZ*)vertex->Normal, null);
			return vertex;
		}

		internal DirectContext3DVertexPositionNormal* getNativeObjectAsDirectContext3DVertexPositionNormal()
		{
			return (DirectContext3DVertexPositionNormal*)NativeObject;
		}
	}
}
