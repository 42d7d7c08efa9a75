namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// Base of the vertex stream proxies: over a native stream that the host keeps owning.
	/// </summary>
	internal abstract unsafe class VertexStreamProxy : NativeObjectProxy<DirectContext3DVertexStream>
	{
		protected VertexStreamProxy(DirectContext3DVertexStream* @object) : base(@object, false) { }
	}
}
