namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class VertexPositionNormalColoredProxy
	{
		/// <summary>
		/// Creates the native vertex with position, normal and a copy of the colour; the proxy made
		/// over it owns it.
		/// </summary>
		private static DirectContext3DVertexPositionNormalColored* Create(XYZProxy position, XYZProxy normal, ColorWithTransparencyProxy color)
		{
			var vertex = (DirectContext3DVertexPositionNormalColored*)Module1.@new((ulong)sizeof(DirectContext3DVertexPositionNormalColored));
			vertex->Base.Format = DirectContext3DVertexFormatBits.Enum.PositionNormalColored;
			Module1.ConvertXYZToNative(position, (XYZUtils.XYZ*)vertex->Position, null);
			Module1.ConvertXYZToNative(normal, (XYZUtils.XYZ*)vertex->Normal, null);
			vertex->Color = *color.getNativeObjectAsColorWithTransparency();
			return vertex;
		}

		internal DirectContext3DVertexPositionNormalColored* getNativeObjectAsDirectContext3DVertexPositionNormalColored()
		{
			return (DirectContext3DVertexPositionNormalColored*)NativeObject;
		}
	}
}
