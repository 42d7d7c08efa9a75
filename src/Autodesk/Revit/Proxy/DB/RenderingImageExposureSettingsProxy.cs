/*
 * Wraps a native RenderingImageExposureSettings so managed code can hold it and hand its address
 * back to native calls. The NativeObjectProxy base keeps the pointer and the ownership flag, and
 * it calls ReleaseNativeObject when the object must be freed.
 */
namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Rendering image exposure settings over a native RenderingImageExposureSettings.
	/// </summary>
	internal unsafe class RenderingImageExposureSettingsProxy : NativeObjectProxy<RenderingImageExposureSettings>
	{
		/// <summary>
		/// owned tells the base whether this proxy frees the object; a proxy that does not own it
		/// leaves it to whoever does.
		/// </summary>
		internal RenderingImageExposureSettingsProxy(RenderingImageExposureSettings* @object, bool owned)
			: base(@object, owned) { }

		internal RenderingImageExposureSettings* getNativeObjectAsRenderingImageExposureSettings()
		{
			return NativeObject;
		}

		/// <summary>
		/// The flags value 1 matches what the Delete functions in the tests need to free the memory
		/// as well as destroy the object.
		/// </summary>
		protected override void ReleaseNativeObject(RenderingImageExposureSettings* nativeObject)
		{
			Module1.DeleteRenderingImageExposureSettings(nativeObject, 1u);
		}
	}
}
