namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A screen rectangle over a native ScreenRectangle.
	/// </summary>
	internal unsafe class RectangleProxy : NativeObjectProxy<ScreenRectangle>
	{
		internal RectangleProxy(ScreenRectangle* @object, bool owned)
			: base(@object, owned) { }

		protected override void ReleaseNativeObject(ScreenRectangle* nativeObject)
		{
			Module1.delete(nativeObject, (ulong)sizeof(ScreenRectangle));
		}
	}
}
