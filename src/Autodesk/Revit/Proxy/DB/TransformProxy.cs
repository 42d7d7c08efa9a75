/*
 * Wraps a native Trf transform. The NativeObjectProxy base holds the pointer and the ownership
 * flag, and frees an owned Trf through ReleaseNativeObject.
 */
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A transform over a native Trf.
	/// </summary>
	internal unsafe class TransformProxy : NativeObjectProxy<Trf>
	{
		internal TransformProxy(Trf* transform, bool owned)
			: base(transform, owned) { }

		internal Trf* getNativeObjectAsTrf()
		{
			return NativeObject;
		}

		/// <summary>
		/// Frees with the sized delete, passing the byte size of Trf so that it matches the size
		/// the object was allocated with.
		/// </summary>
		protected override void ReleaseNativeObject(Trf* nativeObject)
		{
			Module1.delete(nativeObject, (ulong)sizeof(Trf));
		}
	}
}
