namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// One grid of a fill pattern over a native FillGrid.
	/// </summary>
	internal unsafe class FillGridProxy : NativeObjectProxy<FillGrid>
	{
		internal FillGridProxy(FillGrid* @object, bool owned)
			: base(@object, owned) { }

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
