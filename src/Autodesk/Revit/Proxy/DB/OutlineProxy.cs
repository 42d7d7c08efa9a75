namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A bounding outline over a native Outline.
	/// </summary>
	internal unsafe class OutlineProxy : NativeObjectProxy<Outline>
	{
		internal OutlineProxy(Outline* @object, bool owned)
			: base(@object, owned) { }

		protected override void ReleaseNativeObject(Outline* nativeObject)
		{
			Module1.Outline_Dispose(nativeObject);
		}
	}
}
