namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Base of the API object proxies. A proxy that keeps all its state on the managed side passes
	/// 0 for the native object.
	/// </summary>
	internal class APIObjectProxy
	{
		protected readonly nint m_pNativeObject;

		internal APIObjectProxy(nint nativeObject)
		{
			m_pNativeObject = nativeObject;
		}
	}
}
