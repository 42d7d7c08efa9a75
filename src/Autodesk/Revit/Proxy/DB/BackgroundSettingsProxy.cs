namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Background settings over a native BackgroundSettings; the base of the colour, gradient, image
	/// and sky background proxies. An owned one frees its native settings, at the size of their kind.
	/// </summary>
	internal unsafe class BackgroundSettingsProxy : NativeObjectProxy<BackgroundSettings>
	{
		internal BackgroundSettingsProxy(BackgroundSettings* @object, bool owned)
			: base(@object, owned) { }

		/// <summary>
		/// A proxy that does not own the native settings.
		/// </summary>
		internal BackgroundSettingsProxy(BackgroundSettings* @object)
			: this(@object, false) { }

		internal BackgroundSettings* getNativeObjectAsBackgroundSettings()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(BackgroundSettings* nativeObject)
		{
			Module1.BackgroundSettings_Delete(nativeObject);
		}
	}
}
