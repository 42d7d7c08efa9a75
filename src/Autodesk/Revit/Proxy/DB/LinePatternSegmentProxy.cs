namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// One segment of a line pattern over a native LineSeg.
	/// </summary>
	internal unsafe class LinePatternSegmentProxy : NativeObjectProxy<LineSeg>
	{
		internal LinePatternSegmentProxy(LineSeg* @object, bool owned)
			: base(@object, owned) { }

		/// <summary>
		/// Creates the native segment from its type and length, and owns it.
		/// </summary>
		internal LinePatternSegmentProxy(LinePatternSegmentTypeProxy type, double length)
			: base(Create(type, length), true) { }

		private static LineSeg* Create(LinePatternSegmentTypeProxy type, double length)
		{
			var segment = (LineSeg*)Module1.@new((ulong)sizeof(LineSeg));
			*segment = new LineSeg { Type = (LineSegType.Enum)type, Length = length };
			return segment;
		}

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
