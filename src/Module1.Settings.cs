using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;

/// <summary>
/// Marshalling of the graphics settings: background settings, fill grids and patterns, line pattern
/// segments, rendering and view background settings, outlines and screen rectangles. Every list
/// handle holds the address of a NativeVector: line pattern segments by value (16 bytes each), fill
/// grids and fill patterns as pointer slots (8 bytes each).
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// A copy of the native object in new native memory, for a proxy to own.
	/// </summary>
	private static T* CopyNativeValue<T>(T* nativeObj) where T : unmanaged
	{
		var copy = (T*)@new((ulong)sizeof(T));
		*copy = *nativeObj;
		return copy;
	}

	internal static void cs_marshal_2_managed_class_RectangleProxy(ScreenRectangle* nativeObj, ref RectangleProxy managedObj)
	{
		managedObj = new RectangleProxy(CopyNativeValue(nativeObj), true);
	}

	/// <summary>
	/// Takes the settings out of the handle (which must hold some) and gives the proxy of their own
	/// kind, made by that kind's creator; the proxy owns them.
	/// </summary>
	internal static void cs_marshal_2_managed_class_BackgroundSettingsProxy(BackgroundSettingsHandle* nativeObj, ref BackgroundSettingsProxy managedObj)
	{
		BackgroundSettings* native = TakeBackgroundSettings(nativeObj);
		managedObj = (BackgroundSettingsProxy)(native->Kind switch
		{
			BackgroundSettingsKind.Color => ColorBackgroundSettingsProxy_ColorBackgroundSettings_Creator((ColorBackgroundSettings*)native, true),
			BackgroundSettingsKind.Gradient => GradientBackgroundSettingsProxy_GradientBackgroundSettings_Creator((GradientBackgroundSettings*)native, true),
			BackgroundSettingsKind.Image => ImageBackgroundSettingsProxy_ImageBackgroundSettings_Creator((ImageBackgroundSettings*)native, true),
			BackgroundSettingsKind.Sky => SkyBackgroundSettingsProxy_SkyBackgroundSettings_Creator((SkyBackgroundSettings*)native, true),
			_ => BackgroundSettingsProxy_BackgroundSettings_Creator(native, true)
		});
	}

	internal static void cs_marshal_2_managed_class_implicit_OutlineProxy(Outline* nativeObj, ref OutlineProxy managedObj)
	{
		managedObj = new OutlineProxy(CopyNativeValue(nativeObj), true);
	}

	internal static void cs_marshal_2_managed_class_implicit_RenderingImageExposureSettingsProxy(RenderingImageExposureSettings* nativeObj, ref RenderingImageExposureSettingsProxy managedObj)
	{
		managedObj = new RenderingImageExposureSettingsProxy(CopyNativeValue(nativeObj), true);
	}

	internal static void cs_marshal_2_managed_class_implicit_RenderingQualitySettingsProxy(RenderingQualitySettings* nativeObj, ref RenderingQualitySettingsProxy managedObj)
	{
		managedObj = new RenderingQualitySettingsProxy(CopyNativeValue(nativeObj), true);
	}

	internal static void cs_marshal_2_managed_class_implicit_ViewDisplayBackgroundProxy(ViewDisplayBackground* nativeObj, ref ViewDisplayBackgroundProxy managedObj)
	{
		managedObj = new ViewDisplayBackgroundProxy(CopyNativeValue(nativeObj), true);
	}

	internal static void CopyLinePatternSegmentFromNative(LineSeg* nativeObj, ref LinePatternSegmentProxy managedObj)
	{
		managedObj = new LinePatternSegmentProxy(CopyNativeValue(nativeObj), true);
	}

	/// <summary>
	/// A list of proxies over copies of the segments, in order.
	/// </summary>
	internal static void cs_marshal_2_managed_array_implicit_LinePatternSegmentProxy(LinePatternSegmentListNative* nativeObj, ref IList<LinePatternSegmentProxy> managedObj, _api_proxytype_tag_arr tag)
	{
		var list = new List<LinePatternSegmentProxy>();
		StdCompat.LineSegIterator it, end;
		IteratorInitFromLineSegRange(nativeObj, &it);
		*(byte**)&end = (*(NativeVector**)nativeObj)->Last;
		for (; !IteratorEqualsLineSeg(&it, &end); IteratorAdvanceLineSeg(&it))
		{
			LinePatternSegmentProxy segment = null;
			CopyLinePatternSegmentFromNative(IteratorDereferenceLineSeg(&it), ref segment);
			list.Add(segment);
		}
		managedObj = list;
	}

	/// <summary>
	/// The grids of the native list, in order, each taken out of its slot (left null) into a proxy
	/// that owns it. The vector itself stays with the caller.
	/// </summary>
	internal static void cs_marshal_2_managed_array_owner_implicit_Array_FillGridProxy(FillGridListNative* nativeObj, ref IList<FillGridProxy> managedObj, _api_proxytype_tag_ownerarr tag)
	{
		var list = new List<FillGridProxy>();
		StdCompat.FillGridIterator it, end;
		IteratorInitFromFillGridRange((FillGridRangeNative*)nativeObj, &it);
		*(byte**)&end = (*(NativeVector**)nativeObj)->Last;
		for (; !IteratorEqualsFillGrid(&it, &end); IteratorAdvanceFillGrid(&it))
		{
			FillGridProxy grid = null;
			ConvertFillGridFromNative(IteratorDereferenceFillGrid(&it), ref grid);
			list.Add(grid);
		}
		managedObj = list;
	}

	/// <summary>
	/// A new vector of the grids' pointers, in order; the proxies keep their grids. Each proxy goes
	/// through ConvertFillGridToNative with convParam, so a null one follows its rules (a slot left
	/// as it was stays null).
	/// </summary>
	internal static void cs_marshal_2_native_array_implicit_FillGridProxy(ref IList<FillGridProxy> managedObj, FillGridArrayNative* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
	{
		FillPointerVector<FillGridProxy, FillGrid>(managedObj, nativeObj, convParam, &ConvertFillGridToNative);
	}

	/// <summary>
	/// A new vector of the patterns' pointers, in order, as for fill grids.
	/// </summary>
	internal static void cs_marshal_2_native_array_implicit_FillPatternProxy(ref IList<FillPatternProxy> managedObj, FillPatternListNative* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
	{
		FillPointerVector<FillPatternProxy, FillPattern>(managedObj, nativeObj, convParam, &ConvertFillPatternToNative);
	}

	/// <summary>
	/// A new vector holding copies of the segments, in order. A null proxy that convParam lets pass
	/// leaves a zeroed segment.
	/// </summary>
	internal static void cs_marshal_2_native_array_implicit_LinePatternSegmentProxy(ref IList<LinePatternSegmentProxy> managedObj, LinePatternSegmentListNative* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
	{
		NativeVector* vector = NativeVector.Create((ulong)sizeof(LineSeg), (ulong)managedObj.Count);
		var element = (LineSeg*)vector->First;
		foreach (LinePatternSegmentProxy proxy in managedObj)
		{
			LineSeg* segment = null;
			ConvertLinePatternSegmentToNative(proxy, &segment, convParam);
			if (segment != null)
				*element = *segment;
			element++;
		}
		*(NativeVector**)nativeObj = vector;
	}

	/// <summary>
	/// Makes h hold a new vector with a copy of the segments that other holds.
	/// </summary>
	internal static void cs_wrapper_managed_object_CopyTo_std_vector_LinePatternSegmentProxy__managed_object_stream(LinePatternSegmentListNative* h, LinePatternSegmentListNative* other)
	{
		*(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(LineSeg));
	}
}
