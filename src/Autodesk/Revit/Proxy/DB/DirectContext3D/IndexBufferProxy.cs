namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// An index buffer over a native DirectContext3DIndexBuffer; an owned one is deleted through
	/// DeleteIndexBuffer.
	/// </summary>
	internal unsafe class IndexBufferProxy : NativeObjectProxy<DirectContext3DIndexBuffer>
	{
		internal IndexBufferProxy(DirectContext3DIndexBuffer* @object, bool owned) : base(@object, owned) { }

		internal DirectContext3DIndexBuffer* getNativeObjectAsDirectContext3DIndexBuffer()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(DirectContext3DIndexBuffer* nativeObject)
		{
			Module1.DeleteIndexBuffer(nativeObject, 1);
		}
	}
}
