namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A fill pattern over a native FillPattern.
	/// </summary>
	internal unsafe class FillPatternProxy : NativeObjectProxy<FillPattern>
	{
		internal FillPatternProxy(FillPattern* @object, bool owned)
			: base(@object, owned) { }

		/// <summary>
		/// Creates the native pattern from its target and host orientation, and owns it.
		/// </summary>
		internal FillPatternProxy(FillPatternTargetProxy target, FillPatternHostOrientationProxy hostOrientation)
			: base(Create(target, hostOrientation), true) { }

		private static FillPattern* Create(FillPatternTargetProxy target, FillPatternHostOrientationProxy hostOrientation)
		{
			var pattern = (FillPattern*)Module1.@new((ulong)sizeof(FillPattern));
			*pattern = new FillPattern { Target = (FillPatternTarget.Enum)target, HostOrientation = (FillPatternHostOrientation.Enum)hostOrientation };
			return pattern;
		}

		internal FillPattern* getNativeObjectAsFillPattern()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(FillPattern* nativeObject)
		{
			Module1.DeleteFillPattern(nativeObject, 1u);
		}
	}
}
