namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// A vertex format over a native DirectContext3DVertexFormat; an owned one is deleted through
	/// DeleteVertexFormat.
	/// </summary>
	internal unsafe class VertexFormatProxy : NativeObjectProxy<DirectContext3DVertexFormat>
	{
		internal VertexFormatProxy(DirectContext3DVertexFormat* @object, bool owned) : base(@object, owned) { }

		internal DirectContext3DVertexFormat* getNativeObjectAsDirectContext3DVertexFormat()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(DirectContext3DVertexFormat* nativeObject)
		{
			Module1.DeleteVertexFormat(nativeObject, 1);
		}
	}
}
