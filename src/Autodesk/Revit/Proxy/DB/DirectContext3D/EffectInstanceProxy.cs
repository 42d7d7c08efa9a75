namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// An effect instance over a native DirectContext3DEffectInstance; an owned one is deleted
	/// through DeleteEffectInstance.
	/// </summary>
	internal unsafe class EffectInstanceProxy : NativeObjectProxy<DirectContext3DEffectInstance>
	{
		internal EffectInstanceProxy(DirectContext3DEffectInstance* @object, bool owned) : base(@object, owned) { }

		internal DirectContext3DEffectInstance* getNativeObjectAsDirectContext3DEffectInstance()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(DirectContext3DEffectInstance* nativeObject)
		{
			Module1.DeleteEffectInstance(nativeObject, 1);
		}
	}
}
