namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class VertexPositionProxy
	{
		/// <summary>
		/// Creates the native vertex at position; the proxy made over it owns it.
		/// </summary>
		private static DirectContext3DVertexPosition* Create(XYZProxy position)
		{
			var vertex = (DirectContext3DVertexPosition*)Module1.@new((ulong)sizeof(DirectContext3DVertexPosition));
			vertex->Base.Format = DirectContext3DVertexFormatBits.Enum.Position;
			Module1.ConvertXYZToNative(position, (XYZUtils.XYZ*)vertex->Position, null);
			return vertex;
		}

		internal DirectContext3DVertexPosition* getNativeObjectAsDirectContext3DVertexPosition()
		{
			return (DirectContext3DVertexPosition*)NativeObject;
		}
	}
}
