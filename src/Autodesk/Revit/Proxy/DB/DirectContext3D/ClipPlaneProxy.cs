namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// A clip plane over a native ClipPlane. An owned plane is freed without a destructor call, as
	/// FreeClipPlane does.
	/// </summary>
	internal unsafe class ClipPlaneProxy : NativeObjectProxy<ClipPlane>
	{
		internal ClipPlaneProxy(ClipPlane* @object, bool owned) : base(@object, owned) { }

		internal ClipPlane* getNativeObjectAsClipPlane()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(ClipPlane* nativeObject)
		{
			Module1.delete(nativeObject, (ulong)sizeof(ClipPlane));
		}
	}
}
