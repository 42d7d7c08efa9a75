namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// Base of the index stream proxies: over a native stream that the host keeps owning.
	/// </summary>
	internal abstract unsafe class IndexStreamProxy : NativeObjectProxy<DirectContext3DIndexStream>
	{
		protected IndexStreamProxy(DirectContext3DIndexStream* @object) : base(@object, false) { }
	}
}
