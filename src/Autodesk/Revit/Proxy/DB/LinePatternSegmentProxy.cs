namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// One segment of a line pattern over a native LineSeg.
	/// </summary>
	internal unsafe class LinePatternSegmentProxy : NativeObjectProxy<LineSeg>
	{
		internal LinePatternSegmentProxy(LineSeg* @object, bool owned)
			: base(@object, owned) { }

		internal LineSeg* getNativeObjectAsLineSeg()
		{
			return NativeObject;
		}

		protected override void ReleaseNativeObject(LineSeg* nativeObject)
		{
			Module1.LinePatternSegment_Dispose(nativeObject);
		}
	}
}
