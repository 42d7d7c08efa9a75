namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class IndexTriangleProxy
	{
		/// <summary>
		/// Creates the native triangle index; the proxy made over it owns it.
		/// </summary>
		private static DirectContext3DIndexTriangle* Create(int index0, int index1, int index2)
		{
			var triangle = (DirectContext3DIndexTriangle*)Module1.@new((ulong)sizeof(DirectContext3DIndexTriangle));
			triangle->Base.Type = DirectContext3DPrimitiveType.Enum.TriangleList;
			triangle->Index0 = index0;
			triangle->Index1 = index1;
			triangle->Index2 = index2;
			return triangle;
		}

		internal DirectContext3DIndexTriangle* getNativeObjectAsDirectContext3DIndexTriangle()
		{
			return (DirectContext3DIndexTriangle*)NativeObject;
		}
	}
}
