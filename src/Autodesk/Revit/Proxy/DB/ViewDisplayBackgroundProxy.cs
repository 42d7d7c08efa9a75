namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A view display background over a native ViewDisplayBackground.
	/// </summary>
	internal unsafe class ViewDisplayBackgroundProxy : NativeObjectProxy<ViewDisplayBackground>
	{
		internal ViewDisplayBackgroundProxy(ViewDisplayBackground* @object, bool owned)
			: base(@object, owned) { }

		protected override void ReleaseNativeObject(ViewDisplayBackground* nativeObject)
		{
			Module1.DeleteViewDisplayBackground(nativeObject, 1u);
		}
	}
}
