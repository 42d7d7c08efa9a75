using System;

namespace Autodesk.Revit.Proxy
{
	/// <summary>
	/// Base of the proxies that stand for one native object. The proxy keeps the native pointer
	/// and, when it owns the object, releases it once: on Dispose, or from the finalizer when
	/// Dispose was never called. A proxy that does not own its object never releases it.
	/// </summary>
	internal abstract unsafe class NativeObjectProxy<T> : IDisposable where T : unmanaged
	{
		private T* m_pNativeObject;
		private readonly bool m_owned;

		protected NativeObjectProxy(T* nativeObject, bool owned)
		{
			m_pNativeObject = nativeObject;
			m_owned = owned;
		}

		~NativeObjectProxy()
		{
			Dispose(false);
		}

		/// <summary>
		/// The native object, or null once the proxy is disposed.
		/// </summary>
		protected T* NativeObject => m_pNativeObject;

		/// <summary>
		/// Releases the native object; called once, and only for an owned object.
		/// </summary>
		protected virtual void ReleaseNativeObject(T* nativeObject) { }

		protected virtual void Dispose(bool disposing)
		{
			T* nativeObject = m_pNativeObject;
			m_pNativeObject = null;
			if (nativeObject != null && m_owned)
				ReleaseNativeObject(nativeObject);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
