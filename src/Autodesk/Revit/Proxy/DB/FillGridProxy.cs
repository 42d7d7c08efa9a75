namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// One grid of a fill pattern over a native FillGrid.
	/// </summary>
	internal unsafe class FillGridProxy : NativeObjectProxy<FillGrid>
	{
		internal FillGridProxy(FillGrid* @object, bool owned)
			: base(@object, owned) { }

		/// <summary>
		/// Creates the native grid from its angle (radians), origin, offset and shift, and owns it.
		/// </summary>
		internal FillGridProxy(double angle, double originU, double originV, double offset, double shift)
			: base(Create(angle, originU, originV, offset, shift), true) { }

		private static FillGrid* Create(double angle, double originU, double originV, double offset, double shift)
		{
			var grid = (FillGrid*)Module1.@new((ulong)sizeof(FillGrid));
			*grid = new FillGrid { Angle = angle, OriginU = originU, OriginV = originV, Offset = offset, Shift = shift };
			return grid;
		}

		internal FillGrid* getNativeObjectAsFillGrid()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(FillGrid* nativeObject)
		{
			Module1.DeleteFillGrid(nativeObject, 1u);
		}
	}
}
