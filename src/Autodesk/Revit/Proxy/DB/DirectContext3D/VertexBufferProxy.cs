namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// A vertex buffer over a native DirectContext3DVertexBuffer; an owned one is deleted through
	/// DeleteVertexBuffer.
	/// </summary>
	internal unsafe class VertexBufferProxy : NativeObjectProxy<DirectContext3DVertexBuffer>
	{
		internal VertexBufferProxy(DirectContext3DVertexBuffer* @object, bool owned) : base(@object, owned) { }

		internal DirectContext3DVertexBuffer* getNativeObjectAsDirectContext3DVertexBuffer()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(DirectContext3DVertexBuffer* nativeObject)
		{
			Module1.DeleteVertexBuffer(nativeObject, 1);
		}
	}
}
