/*
 * Holds a native fill pattern pointer; an owned pattern is destroyed and freed once, when the
 * proxy is disposed or finalized.
 */
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A fill pattern over a native FillPattern.
	/// </summary>
	internal unsafe class FillPatternProxy : NativeObjectProxy<FillPattern>
	{
		internal FillPatternProxy(FillPattern* @object, bool owned)
			: base(@object, owned) { }

		internal FillPattern* getNativeObjectAsFillPattern()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(FillPattern* nativeObject)
		{
			// Flags 1 sets bit 0 with bit 2 clear, so the pattern is destroyed, then released
			// through FreeFillPattern rather than sized delete.
			Module1.DeleteFillPattern(nativeObject, 1u);
		}
	}
}
