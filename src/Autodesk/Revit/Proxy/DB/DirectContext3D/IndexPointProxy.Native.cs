namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal unsafe partial class IndexPointProxy
	{
		/// <summary>
		/// Creates the native point index; the proxy made over it owns it.
		/// </summary>
		private static DirectContext3DIndexPoint* Create(int index)
		{
			var point = (DirectContext3DIndexPoint*)Module1.@new((ulong)sizeof(DirectContext3DIndexPoint));
			point->Base.Type = DirectContext3DPrimitiveType.Enum.PointList;
			point->Index = index;
			return point;
		}

		internal DirectContext3DIndexPoint* getNativeObjectAsDirectContext3DIndexPoint()
		{
			return (DirectContext3DIndexPoint*)NativeObject;
		}
	}
}
