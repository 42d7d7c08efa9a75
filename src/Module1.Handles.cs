/*
 * Converts values between managed proxy objects from the Autodesk.Revit.Proxy.DB namespaces and
 * their native counterparts, and manages the 64-bit handle slots that hold native pointers and GC
 * handles. Most FromNative and ToNative methods forward to a matching marshal or Convert routine,
 * while enum, bool, double and int values are copied directly, enums through their 32-bit integer
 * value. Handle helpers follow one pattern: a Set method stores a pointer in the slot, a Take
 * method returns it and zeroes the slot to hand ownership to the caller, and a Dispose or Free
 * method releases the pointee and zeroes the slot. ResetAndCopy helpers zero the destination
 * before copying into it, and the Release methods dispose a stream and free its memory only when a
 * flag bit asks for it.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the native ScreenRectangle into a RectangleProxy through the class marshaler;
    /// managedObj is passed by ref, so the marshaler may assign a new instance that the caller then
    /// sees.
    /// </summary>
    internal static unsafe void RectangleFromNative(ScreenRectangle* nativeObj, ref Autodesk.Revit.Proxy.DB.RectangleProxy managedObj)
    {
        cs_marshal_2_managed_class_RectangleProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Converts a native clip-plane list into an IList of ClipPlaneProxy through the implicit array
    /// marshaler, which may replace the caller's list reference through the ref.
    /// </summary>
    internal static unsafe void ClipPlaneListFromNative(ClipPlaneListNative* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.DirectContext3D.ClipPlaneProxy> managedObj)
    {
        // The tag local is never read here; its type only picks the array overload of the
        // marshaler, and every list conversion below uses the same pattern.
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_managed_array_implicit_ClipPlaneProxy(nativeObj, ref managedObj, __cs_proxytype_tag);
    }

    /// <summary>
    /// The camera is read through the class marshaler, which receives managedObj by ref so it can
    /// set the proxy.
    /// </summary>
    internal static unsafe void CameraFromNative(DirectContext3DCamera* nativeObj, ref Autodesk.Revit.Proxy.DB.DirectContext3D.CameraProxy managedObj)
    {
        cs_marshal_2_managed_class_CameraProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The U1 attribute makes the result cross the boundary as a single byte, 1 for true and 0 for
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandle(FillGridHandle* x, void* unused)
    {
        // A FillGrid handle counts as null when its first 8 bytes are zero; the second argument is
        // not consulted. For example, a slot just cleared by TakeFillGrid or DisposeFillGrid reads
        // as null.
        return *(long*)x == 0L;
    }

    /// <summary>
    /// ConvertFillGridToNative receives a pointer to a pointer, so it can store the address of a
    /// native FillGrid that the caller reads back.
    /// </summary>
    internal static unsafe void FillGridToNative(ref Autodesk.Revit.Proxy.DB.FillGridProxy managedObj, FillGrid** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertFillGridToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// UV values are written through a single pointer into a native UV the caller provides, unlike
    /// the FillGrid and FillPattern paths, which take a pointer to a pointer.
    /// </summary>
    internal static unsafe void UvToNative(ref Autodesk.Revit.Proxy.DB.UVProxy managedObj, UVUtils.UV* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        cs_marshal_2_native_class_implicit_UVProxy(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reads a native double list into an IList&lt;double&gt;; the marshaler may assign a new list
    /// through the ref.
    /// </summary>
    internal static unsafe void DoubleListFromNative(DoubleListNative* nativeObj, ref System.Collections.Generic.IList<double> managedObj)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_managed_array_implicit_double(nativeObj, ref managedObj, __cs_proxytype_tag);
    }

    /// <summary>
    /// The reverse direction passes convParam through, so the array marshaler gets the same
    /// conversion context that the element converters use.
    /// </summary>
    internal static unsafe void DoubleListToNative(ref System.Collections.Generic.IList<double> managedObj, DoubleListNative* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_native_array_implicit_double(ref managedObj, nativeObj, convParam, __cs_proxytype_tag);
    }

    /// <summary>
    /// As with FillGridToNative, the pointer to a pointer lets the converter set which native
    /// FillPattern the caller receives.
    /// </summary>
    internal static unsafe void FillPatternToNative(ref Autodesk.Revit.Proxy.DB.FillPatternProxy managedObj, FillPattern** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertFillPatternToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// managedObj is handed to the marshaler by value and is never reassigned here, so the caller's
    /// string reference is left as it was.
    /// </summary>
    internal static unsafe void StringToNative(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        cs_marshal_2_native_class_implicit_string(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The proxy value is cast to int and written as 32 bits, with no range check, so the native
    /// enum receives the same number; for example, proxy value 2 becomes native 2. Every enum
    /// ToNative method in this file works this way.
    /// </summary>
    internal static unsafe void FillPatternTargetToNative(ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj, FillPatternTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void FillPatternHostOrientationToNative(ref Autodesk.Revit.Proxy.DB.FillPatternHostOrientationProxy managedObj, FillPatternHostOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// The 32-bit native value is cast straight to the proxy enum. C# accepts values that have no
    /// named member, so an unknown native value arrives unchanged rather than causing an error.
    /// </summary>
    internal static unsafe void FillPatternHostOrientationFromNative(FillPatternHostOrientation.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.FillPatternHostOrientationProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.FillPatternHostOrientationProxy)(*(int*)nativeObj);
    }

    internal static unsafe void FillPatternTargetFromNative(FillPatternTarget.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.FillPatternTargetProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Copies the characters returned by GetStringChars into a new managed string, so the result
    /// does not follow later changes to the native AString.
    /// </summary>
    internal static unsafe void StringFromNative(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetStringChars(nativeObj));
    }

    /// <summary>
    /// A zero handle produces a null proxy and skips the converter, so callers of this path must
    /// accept a null FillGridProxy.
    /// </summary>
    internal static unsafe void FillGridFromNative(FillGridHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.FillGridProxy managedObj)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            // The converter receives the handle pointer itself, not the FillGrid it points to.
            ConvertFillGridFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// The from-native direction uses the owner-array tag and its marshaler, a different overload
    /// from the plain array path that FillGridListToNative takes.
    /// </summary>
    internal static unsafe void FillGridListFromNative(FillGridListNative* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.FillGridProxy> managedObj)
    {
        _api_proxytype_tag_ownerarr __cs_proxytype_tag;
        cs_marshal_2_managed_array_owner_implicit_Array_FillGridProxy(nativeObj, ref managedObj, __cs_proxytype_tag);
    }

    /// <summary>
    /// Toward native, FillGrid lists use the plain array tag and write into a FillGridArrayNative,
    /// a different native type from the FillGridListNative read above.
    /// </summary>
    internal static unsafe void FillGridListToNative(ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.FillGridProxy> managedObj, FillGridArrayNative* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_native_array_implicit_FillGridProxy(ref managedObj, nativeObj, convParam, __cs_proxytype_tag);
    }

    /// <summary>
    /// FillPattern lists go to native element by element through the implicit array marshaler, with
    /// the caller's convParam passed along.
    /// </summary>
    internal static unsafe void FillPatternListToNative(ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.FillPatternProxy> managedObj, FillPatternListNative* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_native_array_implicit_FillPatternProxy(ref managedObj, nativeObj, convParam, __cs_proxytype_tag);
    }

    /// <summary>
    /// This rendering enum and the ones below use the same 32-bit cast in both directions, so a
    /// round trip keeps its meaning only while proxy and native members share numeric values.
    /// </summary>
    internal static unsafe void RenderingQualityFromNative(RenderingQuality.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderingQualityProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.RenderingQualityProxy)(*(int*)nativeObj);
    }

    internal static unsafe void RenderingQualityToNative(ref Autodesk.Revit.Proxy.DB.RenderingQualityProxy managedObj, RenderingQuality.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void LightAndMaterialAccuracyModeFromNative(LightAndMaterialAccuracyMode.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LightAndMaterialAccuracyModeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LightAndMaterialAccuracyModeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void LightAndMaterialAccuracyModeToNative(ref Autodesk.Revit.Proxy.DB.LightAndMaterialAccuracyModeProxy managedObj, LightAndMaterialAccuracyMode.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void RenderDurationFromNative(RenderDuration.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderDurationProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.RenderDurationProxy)(*(int*)nativeObj);
    }

    internal static unsafe void RenderDurationToNative(ref Autodesk.Revit.Proxy.DB.RenderDurationProxy managedObj, RenderDuration.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void BackgroundImageFitFromNative(BackgroundImageFit.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.BackgroundImageFitProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.BackgroundImageFitProxy)(*(int*)nativeObj);
    }

    internal static unsafe void BackgroundImageFitToNative(ref Autodesk.Revit.Proxy.DB.BackgroundImageFitProxy managedObj, BackgroundImageFit.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// The value is stored as-is; a C# bool takes one byte in unmanaged memory, matching the
    /// pointer's target.
    /// </summary>
    internal static unsafe void BoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void BackgroundStyleFromNative(BackgroundStyle.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.BackgroundStyleProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.BackgroundStyleProxy)(*(int*)nativeObj);
    }

    internal static unsafe void BackgroundStyleToNative(ref Autodesk.Revit.Proxy.DB.BackgroundStyleProxy managedObj, BackgroundStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ResolutionTargetFromNative(ResolutionTarget.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ResolutionTargetProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.ResolutionTargetProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ResolutionTargetToNative(ref Autodesk.Revit.Proxy.DB.ResolutionTargetProxy managedObj, ResolutionTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void PrinterResolutionFromNative(PrinterResolution.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.PrinterResolutionProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.PrinterResolutionProxy)(*(int*)nativeObj);
    }

    internal static unsafe void PrinterResolutionToNative(ref Autodesk.Revit.Proxy.DB.PrinterResolutionProxy managedObj, PrinterResolution.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void LightingSourceFromNative(Lighting.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LightingSourceProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LightingSourceProxy)(*(int*)nativeObj);
    }

    internal static unsafe void LightingSourceToNative(ref Autodesk.Revit.Proxy.DB.LightingSourceProxy managedObj, Lighting.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Like FillGridFromNative, a zero handle yields a null BackgroundSettingsProxy, and the class
    /// marshaler is called only for a non-zero one.
    /// </summary>
    internal static unsafe void BackgroundSettingsFromNative(BackgroundSettingsHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.BackgroundSettingsProxy managedObj)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            cs_marshal_2_managed_class_BackgroundSettingsProxy(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// The converter gets a pointer to the native pointer, so it can store the address of the
    /// BackgroundSettings it fills.
    /// </summary>
    internal static unsafe void BackgroundSettingsToNative(ref Autodesk.Revit.Proxy.DB.BackgroundSettingsProxy managedObj, BackgroundSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertBackgroundSettingsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Exposure settings are read through a direct pointer by the implicit class marshaler, while
    /// the ToNative direction below writes through a pointer to a pointer.
    /// </summary>
    internal static unsafe void RenderingImageExposureSettingsFromNative(RenderingImageExposureSettings* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderingImageExposureSettingsProxy managedObj)
    {
        cs_marshal_2_managed_class_implicit_RenderingImageExposureSettingsProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void RenderingImageExposureSettingsToNative(ref Autodesk.Revit.Proxy.DB.RenderingImageExposureSettingsProxy managedObj, RenderingImageExposureSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertRenderingImageExposureSettingsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// This follows the same split as the exposure settings: it reads through a direct pointer and
    /// writes through a pointer to a pointer.
    /// </summary>
    internal static unsafe void RenderingQualitySettingsFromNative(RenderingQualitySettings* nativeObj, ref Autodesk.Revit.Proxy.DB.RenderingQualitySettingsProxy managedObj)
    {
        cs_marshal_2_managed_class_implicit_RenderingQualitySettingsProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void RenderingQualitySettingsToNative(ref Autodesk.Revit.Proxy.DB.RenderingQualitySettingsProxy managedObj, RenderingQualitySettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertRenderingQualitySettingsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reads the native Outline into managedObj through the implicit class marshaler.
    /// </summary>
    internal static unsafe void OutlineFromNative(Outline* nativeObj, ref Autodesk.Revit.Proxy.DB.OutlineProxy managedObj)
    {
        cs_marshal_2_managed_class_implicit_OutlineProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The native ElementId is dereferenced and passed by value to the proxy constructor, so the
    /// proxy holds a copy and no pointer to nativeObj.
    /// </summary>
    internal static unsafe void ElementIdFromNative(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Line segment types use the same 32-bit enum copy as the other enums, in both directions.
    /// </summary>
    internal static unsafe void LinePatternSegmentTypeToNative(ref Autodesk.Revit.Proxy.DB.LinePatternSegmentTypeProxy managedObj, LineSegType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void LinePatternSegmentTypeFromNative(LineSegType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LinePatternSegmentTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LinePatternSegmentTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Segment lists convert in each direction through the implicit array marshalers, with the
    /// usual tag-selected overload.
    /// </summary>
    internal static unsafe void LinePatternSegmentListFromNative(LinePatternSegmentListNative* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.LinePatternSegmentProxy> managedObj)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_managed_array_implicit_LinePatternSegmentProxy(nativeObj, ref managedObj, __cs_proxytype_tag);
    }

    internal static unsafe void LinePatternSegmentListToNative(ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.LinePatternSegmentProxy> managedObj, LinePatternSegmentListNative* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr __cs_proxytype_tag;
        cs_marshal_2_native_array_implicit_LinePatternSegmentProxy(ref managedObj, nativeObj, convParam, __cs_proxytype_tag);
    }

    /// <summary>
    /// Returns the argument unchanged; nothing is copied or converted.
    /// </summary>
    internal static unsafe LinePatternSegmentListNative* IdentityLinePatternSegmentList(LinePatternSegmentListNative* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ViewDisplayBackgroundTypeFromNative(ViewDisplayBackgroundType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// The cast keeps the native integer as it is, so any combination of bits passes through; for
    /// example, native 3 becomes proxy value 3 whether or not 3 is a named member.
    /// </summary>
    internal static unsafe void ViewDisplayBackgroundImageFlagsFromNative(ViewDisplayBackgroundImageFlags.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundImageFlagsProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundImageFlagsProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// The background struct is read through the implicit class marshaler; its handle is managed by
    /// TakeViewDisplayBackground, DisposeViewDisplayBackground and SetViewDisplayBackgroundHandle
    /// below.
    /// </summary>
    internal static unsafe void ViewDisplayBackgroundFromNative(ViewDisplayBackground* nativeObj, ref Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundProxy managedObj)
    {
        cs_marshal_2_managed_class_implicit_ViewDisplayBackgroundProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ViewDisplayBackgroundImageFlagsToNative(ref Autodesk.Revit.Proxy.DB.ViewDisplayBackgroundImageFlagsProxy managedObj, ViewDisplayBackgroundImageFlags.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// ElementId goes to native through the class marshaler, which writes into an ElementId the
    /// caller provides.
    /// </summary>
    internal static unsafe void ElementIdToNative(ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        cs_marshal_2_native_class_implicit_ElementIdProxy(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ShowHiddenLinesValuesFromNative(ShowHiddenLinesValues.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ShowHiddenLinesValuesProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.ShowHiddenLinesValuesProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ShowHiddenLinesValuesToNative(ref Autodesk.Revit.Proxy.DB.ShowHiddenLinesValuesProxy managedObj, ShowHiddenLinesValues.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Take hands ownership to the caller. It reads the pointer, zeroes the slot and returns the
    /// pointer, so a later DisposeViewDisplayBackground on the same slot finds null and releases
    /// nothing. Every Take method in this file does the same.
    /// </summary>
    internal static unsafe ViewDisplayBackground* TakeViewDisplayBackground(ViewDisplayBackgroundHandle* h)
    {
        ViewDisplayBackground* __cs_return_handle = *(ViewDisplayBackground**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Destruct runs before Free, so the object's own cleanup happens while its memory is still
    /// valid. The slot is zeroed even when it was already null, so a repeated call sees null and
    /// releases nothing.
    /// </summary>
    internal static unsafe void DisposeViewDisplayBackground(ViewDisplayBackgroundHandle* h)
    {
        ViewDisplayBackground* handle = *(ViewDisplayBackground**)h;
        if (handle != null)
        {
            DestructViewDisplayBackground(handle);
            FreeViewDisplayBackground(handle);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Stores p in the slot and returns the slot, so the call can be chained. Any pointer already
    /// in the slot is overwritten, so an owned value must be taken or disposed first.
    /// </summary>
    internal static unsafe ViewDisplayBackgroundHandle* SetViewDisplayBackgroundHandle(ViewDisplayBackgroundHandle* h, ViewDisplayBackground* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    /// <summary>
    /// The first 8 bytes of the destination are zeroed before the copy, so the copy routine never
    /// starts from a leftover value in that word. The destination pointer is returned, and every
    /// ResetAndCopy method follows this order.
    /// </summary>
    internal static unsafe LinePatternSegmentListNative* ResetAndCopyLinePatternSegments(LinePatternSegmentListNative* h, LinePatternSegmentListNative* other)
    {
        *(long*)h = 0L;
        cs_wrapper_managed_object_CopyTo_std_vector_LinePatternSegmentProxy__managed_object_stream(h, other);
        return h;
    }

    internal static unsafe LineSeg* TakeLineSeg(LineSegHandle* h)
    {
        LineSeg* __cs_return_handle = *(LineSeg**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Releases through a single LinePatternSegment_Dispose call instead of the destruct-then-free
    /// pair used elsewhere, then zeroes the slot.
    /// </summary>
    internal static unsafe void DisposeLineSeg(LineSegHandle* h)
    {
        LinePatternSegment_Dispose((LineSeg*)(*(long*)h));
        *(long*)h = 0L;
    }

    internal static unsafe RenderingQualitySettings* TakeRenderingQualitySettings(RenderingQualitySettingsHandle* h)
    {
        RenderingQualitySettings* __cs_return_handle = *(RenderingQualitySettings**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Destructs and deletes the settings only when the slot is non-null, then zeroes the slot
    /// whether or not anything was released.
    /// </summary>
    internal static unsafe void DisposeRenderingQualitySettings(RenderingQualitySettingsHandle* h)
    {
        RenderingQualitySettings* handle = *(RenderingQualitySettings**)h;
        if (handle != null)
        {
            DestructRenderingQualitySettings(handle);
            delete(handle, 232ul);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Same overwrite-and-return behaviour as SetViewDisplayBackgroundHandle.
    /// </summary>
    internal static unsafe RenderingQualitySettingsHandle* SetRenderingQualitySettingsHandle(RenderingQualitySettingsHandle* h, RenderingQualitySettings* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe RenderingImageExposureSettings* TakeRenderingImageExposureSettings(RenderingImageExposureSettingsHandle* h)
    {
        RenderingImageExposureSettings* __cs_return_handle = *(RenderingImageExposureSettings**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Uses the same destruct-then-delete order and unconditional zeroing as
    /// DisposeRenderingQualitySettings.
    /// </summary>
    internal static unsafe void DisposeRenderingImageExposureSettings(RenderingImageExposureSettingsHandle* h)
    {
        RenderingImageExposureSettings* handle = *(RenderingImageExposureSettings**)h;
        if (handle != null)
        {
            DestructRenderingImageExposureSettings(handle);
            delete(handle, 112ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe RenderingImageExposureSettingsHandle* SetRenderingImageExposureSettingsHandle(RenderingImageExposureSettingsHandle* h, RenderingImageExposureSettings* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe FillGrid* TakeFillGrid(FillGridHandle* h)
    {
        FillGrid* __cs_return_handle = *(FillGrid**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Disposes and then deletes through FreeFillGrid. Null is skipped, and the handle is zeroed
    /// afterwards.
    /// </summary>
    internal static unsafe void DisposeFillGrid(FillGridHandle* h)
    {
        // The pointer is read once into a local, so the null test and both release calls act on
        // the same value.
        FillGrid* handle = *(FillGrid**)h;
        if (handle != null)
        {
            DestructFillGrid(handle);
            FreeFillGrid(handle);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Returns the rectangle pointer and clears the slot, leaving the caller responsible for
    /// freeing it.
    /// </summary>
    internal static unsafe ScreenRectangle* TakeScreenRectangle(ScreenRectangleHandle* h)
    {
        ScreenRectangle* __cs_return_handle = *(ScreenRectangle**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Deletes whatever pointer the slot holds, with no separate destruct step, then zeroes the
    /// slot.
    /// </summary>
    internal static unsafe void FreeScreenRectangle(ScreenRectangleHandle* h)
    {
        delete((void*)(*(long*)h), 16ul);
        *(long*)h = 0L;
    }

    internal static unsafe DirectContext3DVertexStreamPosition* TakeVertexStreamPosition(VertexStreamPositionHandle* h)
    {
        DirectContext3DVertexStreamPosition* __cs_return_handle = *(DirectContext3DVertexStreamPosition**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Each vertex and index stream is released by its Dispose wrapper first and then deleted, in
    /// the same two-step order as the other Dispose methods. The slot ends at zero either way.
    /// </summary>
    internal static unsafe void DisposeVertexStreamPosition(VertexStreamPositionHandle* h)
    {
        DirectContext3DVertexStreamPosition* handle = *(DirectContext3DVertexStreamPosition**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DVertexStreamPosition_Dispose_DirectContext3DVertexStreamPosition(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Same overwrite-and-return behaviour as the other Set methods; the stream handle Set methods
    /// below follow it too.
    /// </summary>
    internal static unsafe VertexStreamPositionHandle* SetVertexStreamPositionHandle(VertexStreamPositionHandle* h, DirectContext3DVertexStreamPosition* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DVertexStreamPositionNormal* TakeVertexStreamPositionNormal(VertexStreamPositionNormalHandle* h)
    {
        DirectContext3DVertexStreamPositionNormal* __cs_return_handle = *(DirectContext3DVertexStreamPositionNormal**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void DisposeVertexStreamPositionNormal(VertexStreamPositionNormalHandle* h)
    {
        DirectContext3DVertexStreamPositionNormal* handle = *(DirectContext3DVertexStreamPositionNormal**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DVertexStreamPositionNormal_Dispose_DirectContext3DVertexStreamPositionNormal(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe VertexStreamPositionNormalHandle* SetVertexStreamPositionNormalHandle(VertexStreamPositionNormalHandle* h, DirectContext3DVertexStreamPositionNormal* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DVertexStreamPositionNormalColored* TakeVertexStreamPositionNormalColored(VertexStreamPositionNormalColoredHandle* h)
    {
        DirectContext3DVertexStreamPositionNormalColored* __cs_return_handle = *(DirectContext3DVertexStreamPositionNormalColored**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void DisposeVertexStreamPositionNormalColored(VertexStreamPositionNormalColoredHandle* h)
    {
        DirectContext3DVertexStreamPositionNormalColored* handle = *(DirectContext3DVertexStreamPositionNormalColored**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DVertexStreamPositionNormalColored_Dispose_DirectContext3DVertexStreamPositionNormalColored(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe VertexStreamPositionNormalColoredHandle* SetVertexStreamPositionNormalColoredHandle(VertexStreamPositionNormalColoredHandle* h, DirectContext3DVertexStreamPositionNormalColored* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DVertexStreamPositionColored* TakeVertexStreamPositionColored(VertexStreamPositionColoredHandle* h)
    {
        DirectContext3DVertexStreamPositionColored* __cs_return_handle = *(DirectContext3DVertexStreamPositionColored**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void DisposeVertexStreamPositionColored(VertexStreamPositionColoredHandle* h)
    {
        DirectContext3DVertexStreamPositionColored* handle = *(DirectContext3DVertexStreamPositionColored**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DVertexStreamPositionColored_Dispose_DirectContext3DVertexStreamPositionColored(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe VertexStreamPositionColoredHandle* SetVertexStreamPositionColoredHandle(VertexStreamPositionColoredHandle* h, DirectContext3DVertexStreamPositionColored* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DIndexStreamTriangle* TakeIndexStreamTriangle(IndexStreamTriangleHandle* h)
    {
        DirectContext3DIndexStreamTriangle* __cs_return_handle = *(DirectContext3DIndexStreamTriangle**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void DisposeIndexStreamTriangle(IndexStreamTriangleHandle* h)
    {
        DirectContext3DIndexStreamTriangle* handle = *(DirectContext3DIndexStreamTriangle**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DIndexStreamTriangle_Dispose_DirectContext3DIndexStreamTriangle(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe IndexStreamTriangleHandle* SetIndexStreamTriangleHandle(IndexStreamTriangleHandle* h, DirectContext3DIndexStreamTriangle* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DIndexStreamPoint* TakeIndexStreamPoint(IndexStreamPointHandle* h)
    {
        DirectContext3DIndexStreamPoint* __cs_return_handle = *(DirectContext3DIndexStreamPoint**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void DisposeIndexStreamPoint(IndexStreamPointHandle* h)
    {
        DirectContext3DIndexStreamPoint* handle = *(DirectContext3DIndexStreamPoint**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DIndexStreamPoint_Dispose_DirectContext3DIndexStreamPoint(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe IndexStreamPointHandle* SetIndexStreamPointHandle(IndexStreamPointHandle* h, DirectContext3DIndexStreamPoint* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DIndexStreamLine* TakeIndexStreamLine(IndexStreamLineHandle* h)
    {
        // Same take-and-clear steps as the other Take methods, only with a differently named
        // local.
        DirectContext3DIndexStreamLine* handle = *(DirectContext3DIndexStreamLine**)h;
        *(long*)h = 0L;
        return handle;
    }

    internal static unsafe void DisposeIndexStreamLine(IndexStreamLineHandle* h)
    {
        DirectContext3DIndexStreamLine* handle = *(DirectContext3DIndexStreamLine**)h;
        if (handle != null)
        {
            cs_wrapper_DirectContext3DIndexStreamLine_Dispose_DirectContext3DIndexStreamLine(handle);
            delete(handle, 24ul);
        }
        *(long*)h = 0L;
    }

    internal static unsafe IndexStreamLineHandle* SetIndexStreamLineHandle(IndexStreamLineHandle* h, DirectContext3DIndexStreamLine* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe DirectContext3DCamera* TakeCamera(CameraHandle* h)
    {
        DirectContext3DCamera* __cs_return_handle = *(DirectContext3DCamera**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Free deletes directly with no destruct call, as the rectangle, clip plane and color helpers
    /// also do.
    /// </summary>
    internal static unsafe void FreeCamera(CameraHandle* h)
    {
        delete((void*)(*(long*)h), 136ul);
        *(long*)h = 0L;
    }

    internal static unsafe ColorWithTransparency* TakeColorWithTransparency(ColorWithTransparencyHandle* h)
    {
        ColorWithTransparency* __cs_return_handle = *(ColorWithTransparency**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void FreeColorWithTransparency(ColorWithTransparencyHandle* h)
    {
        delete((void*)(*(long*)h), 4ul);
        *(long*)h = 0L;
    }

    internal static unsafe ColorWithTransparencyHandle* SetColorWithTransparencyHandle(ColorWithTransparencyHandle* h, ColorWithTransparency* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe ClipPlane* TakeClipPlane(ClipPlaneHandle* h)
    {
        ClipPlane* __cs_return_handle = *(ClipPlane**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    internal static unsafe void FreeClipPlane(ClipPlaneHandle* h)
    {
        delete((void*)(*(long*)h), 48ul);
        *(long*)h = 0L;
    }

    /// <summary>
    /// The index and vertex vector copies use the same reset-then-copy sequence as
    /// ResetAndCopyLinePatternSegments.
    /// </summary>
    internal static unsafe IndexTriangleVector* ResetAndCopyIndexTriangleVector(IndexTriangleVector* h, IndexTriangleVector* other)
    {
        *(long*)h = 0L;
        CopyIndexTriangleVector(h, other);
        return h;
    }

    internal static unsafe IndexLineVector* ResetAndCopyIndexLineVector(IndexLineVector* h, IndexLineVector* other)
    {
        *(long*)h = 0L;
        CopyIndexLineVector(h, other);
        return h;
    }

    internal static unsafe IndexPointVector* ResetAndCopyIndexPointVector(IndexPointVector* h, IndexPointVector* other)
    {
        *(long*)h = 0L;
        CopyIndexPointVector(h, other);
        return h;
    }

    internal static unsafe VertexPositionNormalColoredVector* ResetAndCopyVertexPositionNormalColoredVector(VertexPositionNormalColoredVector* h, VertexPositionNormalColoredVector* other)
    {
        *(long*)h = 0L;
        CopyVertexPositionNormalColoredVector(h, other);
        return h;
    }

    internal static unsafe VertexPositionColoredVector* ResetAndCopyVertexPositionColoredVector(VertexPositionColoredVector* h, VertexPositionColoredVector* other)
    {
        *(long*)h = 0L;
        CopyVertexPositionColoredVector(h, other);
        return h;
    }

    internal static unsafe VertexPositionNormalVector* ResetAndCopyVertexPositionNormalVector(VertexPositionNormalVector* h, VertexPositionNormalVector* other)
    {
        *(long*)h = 0L;
        CopyVertexPositionNormalVector(h, other);
        return h;
    }

    internal static unsafe VertexPositionVector* ResetAndCopyVertexPositionVector(VertexPositionVector* h, VertexPositionVector* other)
    {
        *(long*)h = 0L;
        CopyVertexPositionVector(h, other);
        return h;
    }

    /// <summary>
    /// Turns the slot's 64-bit value back into a GCHandle and frees it, so the target can be
    /// collected once nothing else references it, then zeroes the slot. A zero slot makes the
    /// GCHandle conversion throw InvalidOperationException.
    /// </summary>
    internal static unsafe void FreeGcHandle(GcHandleHolder* h)
    {
        IntPtr pointer = new IntPtr(*(long*)h);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)h = 0L;
    }

    /// <summary>
    /// Allocates a fresh handle to the same target as other instead of copying other's handle
    /// value. Each holder then owns its own handle and must be freed with FreeGcHandle, and freeing
    /// one leaves the other valid.
    /// </summary>
    internal static unsafe GcHandleHolder* AssignGcHandle(GcHandleHolder* h, GcHandleHolder* other)
    {
        IntPtr source = new IntPtr(*(long*)other);
        GCHandle sourceHandle = (GCHandle)source;
        // GCHandle.Alloc without a type argument creates a Normal handle, which keeps the target
        // alive but does not pin it.
        IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(long*)h = (long)copy;
        return h;
    }

    internal static unsafe BackgroundSettings* TakeBackgroundSettings(BackgroundSettingsHandle* h)
    {
        BackgroundSettings* __cs_return_handle = *(BackgroundSettings**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// Reads the pointer without zeroing the slot, so ownership stays with the slot, and the result
    /// is valid only while the slot still holds it.
    /// </summary>
    internal static unsafe BackgroundSettings* PeekBackgroundSettings(BackgroundSettingsHandle* h)
    {
        return *(BackgroundSettings**)h;
    }

    internal static unsafe Outline* TakeOutline(OutlineHandle* h)
    {
        Outline* __cs_return_handle = *(Outline**)h;
        *(long*)h = 0L;
        return __cs_return_handle;
    }

    /// <summary>
    /// The outline is released through Outline_Dispose, and the slot is then zeroed.
    /// </summary>
    internal static unsafe void FreeOutline(OutlineHandle* h)
    {
        Outline_Dispose((Outline*)(*(long*)h));
        *(long*)h = 0L;
    }

    /// <summary>
    /// Wraps the Type in a Normal GCHandle and stores the handle's value in the slot, which keeps
    /// the Type object reachable until that handle is freed.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.TypeBoxHandle* AllocTypeHandle(APIUnmanagedBoxes.TypeBoxHandle* h, Type pObject)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(pObject);
        *(long*)h = (long)pointer;
        return h;
    }

    /// <summary>
    /// Same reset-then-copy order as the vertex and index vectors.
    /// </summary>
    internal static unsafe DoubleListNative* ResetAndCopyDoubleList(DoubleListNative* h, DoubleListNative* other)
    {
        *(long*)h = 0L;
        CopyDoubleList(h, other);
        return h;
    }

    /// <summary>
    /// Bit 0 of flags decides whether memory is freed after Dispose, and other bits are ignored.
    /// For example, flags 0 only disposes and returns a still-allocated h, while flags 1 disposes
    /// and deletes, after which the returned pointer refers to freed memory. Every Release method
    /// follows this rule.
    /// </summary>
    internal static unsafe void* ReleaseVertexStreamPosition(DirectContext3DVertexStreamPosition* h, uint flags)
    {
        // Dispose runs in every case, and always before any delete.
        cs_wrapper_DirectContext3DVertexStreamPosition_Dispose_DirectContext3DVertexStreamPosition(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        // h is returned whether or not it was deleted, so after a delete it must not be
        // dereferenced.
        return h;
    }

    internal static unsafe void* ReleaseVertexStreamPositionNormal(DirectContext3DVertexStreamPositionNormal* h, uint flags)
    {
        cs_wrapper_DirectContext3DVertexStreamPositionNormal_Dispose_DirectContext3DVertexStreamPositionNormal(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* ReleaseVertexStreamPositionNormalColored(DirectContext3DVertexStreamPositionNormalColored* h, uint flags)
    {
        cs_wrapper_DirectContext3DVertexStreamPositionNormalColored_Dispose_DirectContext3DVertexStreamPositionNormalColored(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* ReleaseVertexStreamPositionColored(DirectContext3DVertexStreamPositionColored* h, uint flags)
    {
        cs_wrapper_DirectContext3DVertexStreamPositionColored_Dispose_DirectContext3DVertexStreamPositionColored(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* ReleaseIndexStreamTriangle(DirectContext3DIndexStreamTriangle* h, uint flags)
    {
        cs_wrapper_DirectContext3DIndexStreamTriangle_Dispose_DirectContext3DIndexStreamTriangle(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* ReleaseIndexStreamPoint(DirectContext3DIndexStreamPoint* h, uint flags)
    {
        cs_wrapper_DirectContext3DIndexStreamPoint_Dispose_DirectContext3DIndexStreamPoint(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* ReleaseIndexStreamLine(DirectContext3DIndexStreamLine* h, uint flags)
    {
        cs_wrapper_DirectContext3DIndexStreamLine_Dispose_DirectContext3DIndexStreamLine(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24ul);
        }
        return h;
    }

    /// <summary>
    /// In the default unchecked context the cast keeps all 32 bits, so 4294967295 is stored as the
    /// bit pattern 0xFFFFFFFF.
    /// </summary>
    internal static unsafe void UIntToNative(ref uint managedObj, uint* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_implicit __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// The native value is read as int and cast to uint for the ColorProxy constructor. In an
    /// unchecked context the bits are kept, so native -1 becomes 4294967295.
    /// </summary>
    internal static unsafe void ColorFromNative(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj, _api_proxytype_tag_acolor __unnamed002)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ColorProxy((uint)(*(int*)nativeObj));
    }

    /// <summary>
    /// ColorProxy is passed by value, not by ref, and ConvertColorToNative writes the result into
    /// the caller's uint.
    /// </summary>
    internal static unsafe void ColorToNative(Autodesk.Revit.Proxy.DB.ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_acolor __unnamed003)
    {
        ConvertColorToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reads the same way as ColorFromNative, reinterpreting the 32 bits as uint.
    /// </summary>
    internal static unsafe void UIntFromNative(uint* nativeObj, ref uint managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = (uint)(*(int*)nativeObj);
    }

    /// <summary>
    /// The trailing tag parameters in this group are never read; their types only distinguish
    /// overloads. The camera converter receives a pointer to a pointer, so it can store the native
    /// camera address.
    /// </summary>
    internal static unsafe void CameraToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.CameraProxy managedObj, DirectContext3DCamera** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertCameraToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// XYZ is written into a native XYZ the caller provides, like UV, rather than through a pointer
    /// to a pointer.
    /// </summary>
    internal static unsafe void XyzToNative(Autodesk.Revit.Proxy.DB.XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz __unnamed003)
    {
        ConvertXYZToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The projection method crosses as a 32-bit integer in both directions, like the other enums.
    /// </summary>
    internal static unsafe void ProjectionMethodFromNative(DirectContext3DProjectionMethod.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.DirectContext3D.ProjectionMethodProxy managedObj, _api_proxytype_tag_enum __unnamed002)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.DirectContext3D.ProjectionMethodProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ProjectionMethodToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.ProjectionMethodProxy managedObj, DirectContext3DProjectionMethod.Enum* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_enum __unnamed003)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Doubles and ints are copied directly with no conversion.
    /// </summary>
    internal static unsafe void DoubleFromNative(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void DoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter __unnamed002, _api_proxytype_tag_implicit __unnamed003)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// The transform is written through a pointer to a pointer, so the converter can set which
    /// native Trf the caller receives.
    /// </summary>
    internal static unsafe void TransformToNative(ref Autodesk.Revit.Proxy.DB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertTransformToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void IntFromNative(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Color with transparency goes to native through a pointer to a pointer, and comes back
    /// through CopyColorWithTransparencyFromNative, which reads a direct pointer.
    /// </summary>
    internal static unsafe void ColorWithTransparencyToNative(ref Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy managedObj, ColorWithTransparency** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertColorWithTransparencyToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ColorWithTransparencyFromNative(ColorWithTransparency* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
    {
        CopyColorWithTransparencyFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Each vertex type has its own converter and writes through a pointer to a pointer, so the
    /// converter sets the native vertex address the caller receives.
    /// </summary>
    internal static unsafe void VertexPositionToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.VertexPositionProxy managedObj, DirectContext3DVertexPosition** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertVertexPositionToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void VertexPositionNormalToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.VertexPositionNormalProxy managedObj, DirectContext3DVertexPositionNormal** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertVertexPositionNormalToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void VertexPositionColoredToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.VertexPositionColoredProxy managedObj, DirectContext3DVertexPositionColored** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertVertexPositionColoredToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void VertexPositionNormalColoredToNative(ref Autodesk.Revit.Proxy.DB.DirectContext3D.VertexPositionNormalColoredProxy managedObj, DirectContext3DVertexPositionNormalColored** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
    {
        ConvertVertexPositionNormalColoredToNative(managedObj, nativeObj, convParam);
    }
}
