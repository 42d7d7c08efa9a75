namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// A camera over a native DirectContext3DCamera. An owned camera is freed without a destructor
	/// call, as FreeCamera does.
	/// </summary>
	internal unsafe class CameraProxy : NativeObjectProxy<DirectContext3DCamera>
	{
		internal CameraProxy(DirectContext3DCamera* @object, bool owned) : base(@object, owned) { }

		internal DirectContext3DCamera* getNativeObjectAsDirectContext3DCamera()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(DirectContext3DCamera* nativeObject)
		{
			Module1.delete(nativeObject, (ulong)sizeof(DirectContext3DCamera));
		}
	}
}
