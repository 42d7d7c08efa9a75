namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class VertexPositionColoredProxy
	{
		/// <summary>
		/// Creates the native vertex with position and a copy of the colour; the proxy made over it
		/// owns it.
		/// </summary>
		private static DirectContext3DVertexPositionColored* Create(XYZProxy position, ColorWithTransparencyProxy color)
		{
			var vertex = (DirectContext3DVertexPositionColored*)Module1.@new((ulong)sizeof(DirectContext3DVertexPositionColored));
			vertex->Base.Format = DirectContext3DVertexFormatBits.Enum.PositionColored;
			Module1.ConvertXYZToNative(position, (XYZUtils.XYZ*)vertex->Position, null);
			vertex->Color = *color.getNativeObjectAsColorWithTransparency();
			return vertex;
		}

		internal DirectContext3DVertexPositionColored* getNativeObjectAsDirectContext3DVertexPositionColored()
		{
			return (DirectContext3DVertexPositionColored*)NativeObject;
		}
	}
}
