namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A colour with transparency over a native ColorWithTransparency.
	/// </summary>
	internal unsafe class ColorWithTransparencyProxy : NativeObjectProxy<ColorWithTransparency>
	{
		internal ColorWithTransparencyProxy(ColorWithTransparency* @object, bool owned)
			: base(@object, owned) { }

		/// <summary>
		/// Creates the native colour from its four channels, each 0 to 255, and owns it.
		/// </summary>
		internal ColorWithTransparencyProxy(uint red, uint green, uint blue, uint transparency)
			: base(Create(red, green, blue, transparency), true) { }

		private static ColorWithTransparency* Create(uint red, uint green, uint blue, uint transparency)
		{
			var color = (ColorWithTransparency*)Module1.@new((ulong)sizeof(ColorWithTransparency));
			color->Red = (byte)red;
			color->Green = (byte)green;
			color->Blue = (byte)blue;
			color->Transparency = (byte)transparency;
			return color;
		}

		internal ColorWithTransparency* getNativeObjectAsColorWithTransparency()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(ColorWithTransparency* nativeObject)
		{
			Module1.delete(nativeObject, (ulong)sizeof(ColorWithTransparency));
		}
	}
}
