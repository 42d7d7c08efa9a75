/*
 * Wraps a native RenderingQualitySettings for managed callers. The NativeObjectProxy base keeps
 * the pointer and the ownership flag, and it frees the object through ReleaseNativeObject.
 */
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Rendering quality settings over a native RenderingQualitySettings.
	/// </summary>
	internal unsafe class RenderingQualitySettingsProxy : NativeObjectProxy<RenderingQualitySettings>
	{
		/// <summary>
		/// When owned is false, disposing the proxy leaves the native object allocated.
		/// </summary>
		internal RenderingQualitySettingsProxy(RenderingQualitySettings* @object, bool owned)
			: base(@object, owned) { }

		internal RenderingQualitySettings* getNativeObjectAsRenderingQualitySettings()
		{
			return NativeObject;
		}

		/// <summary>
		/// Flags 1 is the value that, for the Delete calls in the tests, frees the bytes too.
		/// </summary>
		protected override void ReleaseNativeObject(RenderingQualitySettings* nativeObject)
		{
			Module1.DeleteRenderingQualitySettings(nativeObject, 1u);
		}
	}
}
