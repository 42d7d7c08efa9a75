namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class IndexLineProxy
	{
		/// <summary>
		/// Creates the native line index; the proxy made over it owns it.
		/// </summary>
		private static DirectContext3DIndexLine* Create(int index0, int index1)
		{
			var line = (DirectContext3DIndexLine*)Module1.@new((ulong)sizeof(DirectContext3DIndexLine));
			line->Base.Type = DirectContext3DPrimitiveType.Enum.LineList;
			line->Index0 = index0;
			line->Index1 = index1;
			return line;
		}

		internal DirectContext3DIndexLine* getNativeObjectAsDirectContext3DIndexLine()
		{
			return (DirectContext3DIndexLine*)NativeObject;
		}
	}
}
