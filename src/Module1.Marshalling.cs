/*
 * Converts values between managed proxy types and their native counterparts: DirectContext3D
 * vertex and index data, rendering and background settings, fill and line patterns, and element
 * ids. It also supplies the low-level pointer helpers that native container code relies on.
 * To-native methods take the managed value, usually by ref, with a ManagedProxyToNativeParameter
 * and write into a native slot or pointer-to-pointer. From-native methods read a native pointer
 * and assign the ref proxy. Enums are reinterpreted as 32-bit integers in both directions, class
 * types are delegated to Convert, Copy or cs_marshal helpers, and owner handles are checked for a
 * zero pointer first. The tag parameters only select an overload, and no method here keeps state
 * between calls.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.DirectContext3D;

internal partial class Module1
{
    /// <summary>
    /// The int is stored straight through the pointer; neither convParam nor tag is consulted.
    /// </summary>
    internal static unsafe void MarshalIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *nativeObj = managedObj;
    }
    internal static unsafe void MarshalBoolFromNative(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit tag)
    {
        // Only the first byte is read, and any nonzero byte becomes true, so native bytes 1 and 2
        // both give true. Reading through byte* means the result does not depend on the native
        // bool holding exactly 0 or 1.
        managedObj = *(byte*)nativeObj != 0;
    }
    internal static unsafe void MarshalVertexStreamPositionFromNative(DirectContext3DVertexStreamPosition* nativeObj, ref VertexStreamPositionProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        // The proxy is filled from the native vertex stream. The argument order puts the native
        // object first, unlike the pointer-to-pointer converters.
        CopyVertexStreamPositionFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Same shape as the position stream converter: the native pointer comes first and the copy
    /// helper fills the ref proxy in place.
    /// </summary>
    internal static unsafe void MarshalVertexStreamPositionNormalFromNative(DirectContext3DVertexStreamPositionNormal* nativeObj, ref VertexStreamPositionNormalProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyVertexStreamPositionNormalFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// The colored and normal-colored stream variants follow the same pattern, each with its own
    /// copy helper.
    /// </summary>
    internal static unsafe void MarshalVertexStreamPositionColoredFromNative(DirectContext3DVertexStreamPositionColored* nativeObj, ref VertexStreamPositionColoredProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyVertexStreamPositionColoredFromNative(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalVertexStreamPositionNormalColoredFromNative(DirectContext3DVertexStreamPositionNormalColored* nativeObj, ref VertexStreamPositionNormalColoredProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyVertexStreamPositionNormalColoredFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Index primitives go to native through a pointer-to-pointer. The proxy is handed over by
    /// value with convParam, and whatever the helper stores in *nativeObj is the result.
    /// </summary>
    internal static unsafe void MarshalIndexPointToNative(ref IndexPointProxy managedObj, DirectContext3DIndexPoint** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertIndexPointToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Line and triangle index primitives mirror the point converter above, each with its own
    /// Convert helper.
    /// </summary>
    internal static unsafe void MarshalIndexLineToNative(ref IndexLineProxy managedObj, DirectContext3DIndexLine** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertIndexLineToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalIndexTriangleToNative(ref IndexTriangleProxy managedObj, DirectContext3DIndexTriangle** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertIndexTriangleToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Index streams are filled from native into the ref proxy, the reverse direction of the index
    /// primitives above.
    /// </summary>
    internal static unsafe void MarshalIndexStreamPointFromNative(DirectContext3DIndexStreamPoint* nativeObj, ref IndexStreamPointProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyIndexStreamPointFromNative(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalIndexStreamLineFromNative(DirectContext3DIndexStreamLine* nativeObj, ref IndexStreamLineProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyIndexStreamLineFromNative(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalIndexStreamTriangleFromNative(DirectContext3DIndexStreamTriangle* nativeObj, ref IndexStreamTriangleProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyIndexStreamTriangleFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// The proxy's underlying integer is written over the first four bytes of the native enum slot
    /// with no range check. The numeric values of the two enums must therefore match member for
    /// member; for example, proxy value 2 becomes native value 2.
    /// </summary>
    internal static unsafe void MarshalVertexFormatBitsToNative(ref VertexFormatBitsProxy managedObj, DirectContext3DVertexFormatBits.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// The vertex format and the other reference-class types below go through pointer-to-pointer
    /// Convert helpers, in the same way as the index primitives.
    /// </summary>
    internal static unsafe void MarshalVertexFormatToNative(ref VertexFormatProxy managedObj, DirectContext3DVertexFormat** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertVertexFormatToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalClipPlaneToNative(ref ClipPlaneProxy managedObj, ClipPlane** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertClipPlaneToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalVertexBufferToNative(ref VertexBufferProxy managedObj, DirectContext3DVertexBuffer** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertVertexBufferToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalIndexBufferToNative(ref IndexBufferProxy managedObj, DirectContext3DIndexBuffer** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertIndexBufferToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalEffectInstanceToNative(ref EffectInstanceProxy managedObj, DirectContext3DEffectInstance** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertEffectInstanceToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Primitive type uses the same four-byte integer copy as the vertex format bits.
    /// </summary>
    internal static unsafe void MarshalPrimitiveTypeToNative(ref PrimitiveTypeProxy managedObj, DirectContext3DPrimitiveType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Screen rectangle and camera are read from native through cs_marshal helpers that fill the
    /// ref proxy.
    /// </summary>
    internal static unsafe void MarshalScreenRectangleFromNative(ScreenRectangle* nativeObj, ref RectangleProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_RectangleProxy(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalCameraFromNative(DirectContext3DCamera* nativeObj, ref CameraProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_CameraProxy(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalFillGridToNative(ref FillGridProxy managedObj, FillGrid** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertFillGridToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Unlike most to-native converters, the UV proxy is received by value rather than by ref, and
    /// the helper writes into the native UV that nativeObj points to.
    /// </summary>
    internal static unsafe void MarshalUvToNative(UVProxy managedObj, UVUtils.UV* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_uv tag)
    {
        cs_marshal_2_native_class_implicit_UVProxy(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalFillPatternToNative(ref FillPatternProxy managedObj, FillPattern** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertFillPatternToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// The managed string is passed by value together with convParam; the helper fills the native
    /// AString at nativeObj.
    /// </summary>
    internal static unsafe void MarshalStringToAString(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring tag)
    {
        cs_marshal_2_native_class_implicit_string(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalFillPatternTargetToNative(ref FillPatternTargetProxy managedObj, FillPatternTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalFillPatternHostOrientationToNative(ref FillPatternHostOrientationProxy managedObj, FillPatternHostOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// The first four bytes of the native enum are read as an int and cast. A value with no named
    /// member in the proxy enum comes through as a bare number rather than raising an error.
    /// </summary>
    internal static unsafe void MarshalFillPatternHostOrientationFromNative(FillPatternHostOrientation.Enum* nativeObj, ref FillPatternHostOrientationProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (FillPatternHostOrientationProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalFillPatternTargetFromNative(FillPatternTarget.Enum* nativeObj, ref FillPatternTargetProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (FillPatternTargetProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalAStringFromNative(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring tag)
    {
        // A new managed string is built from the character pointer that GetStringChars returns. The native
        // string is left untouched.
        managedObj = new string(GetStringChars(nativeObj));
    }
    /// <summary>
    /// A fill-grid handle holds a single 8-byte pointer; when that pointer is zero, no grid is
    /// converted and the proxy is set to null.
    /// </summary>
    internal static unsafe void MarshalFillGridFromNative(FillGridHandle* nativeObj, ref FillGridProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            // The pointer is nonzero, so the handle is passed on to the converter, which fills the
            // ref proxy.
            ConvertFillGridFromNative(nativeObj, ref managedObj);
        }
    }
    /// <summary>
    /// Each enum pair below reads or writes four bytes as an int, in the same way as the
    /// fill-pattern enums above.
    /// </summary>
    internal static unsafe void MarshalRenderingQualityFromNative(RenderingQuality.Enum* nativeObj, ref RenderingQualityProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (RenderingQualityProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalRenderingQualityToNative(ref RenderingQualityProxy managedObj, RenderingQuality.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalLightAndMaterialAccuracyModeFromNative(LightAndMaterialAccuracyMode.Enum* nativeObj, ref LightAndMaterialAccuracyModeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LightAndMaterialAccuracyModeProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalLightAndMaterialAccuracyModeToNative(ref LightAndMaterialAccuracyModeProxy managedObj, LightAndMaterialAccuracyMode.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalRenderDurationFromNative(RenderDuration.Enum* nativeObj, ref RenderDurationProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (RenderDurationProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalRenderDurationToNative(ref RenderDurationProxy managedObj, RenderDuration.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalBackgroundImageFitFromNative(BackgroundImageFit.Enum* nativeObj, ref BackgroundImageFitProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (BackgroundImageFitProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalBackgroundImageFitToNative(ref BackgroundImageFitProxy managedObj, BackgroundImageFit.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Unlike MarshalBoolFromNative, the managed bool is assigned directly as a bool rather than
    /// through a byte.
    /// </summary>
    internal static unsafe void MarshalBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *nativeObj = managedObj;
    }
    internal static unsafe void MarshalBackgroundStyleFromNative(BackgroundStyle.Enum* nativeObj, ref BackgroundStyleProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (BackgroundStyleProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalBackgroundStyleToNative(ref BackgroundStyleProxy managedObj, BackgroundStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalResolutionTargetFromNative(ResolutionTarget.Enum* nativeObj, ref ResolutionTargetProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (ResolutionTargetProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalResolutionTargetToNative(ref ResolutionTargetProxy managedObj, ResolutionTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalPrinterResolutionFromNative(PrinterResolution.Enum* nativeObj, ref PrinterResolutionProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (PrinterResolutionProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalPrinterResolutionToNative(ref PrinterResolutionProxy managedObj, PrinterResolution.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalLightingSourceFromNative(Lighting.Enum* nativeObj, ref LightingSourceProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LightingSourceProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalLightingSourceToNative(ref LightingSourceProxy managedObj, Lighting.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Like the fill-grid handle, a zero in the handle's first 8 bytes means no settings object,
    /// and the proxy becomes null.
    /// </summary>
    internal static unsafe void MarshalBackgroundSettingsFromNative(BackgroundSettingsHandle* nativeObj, ref BackgroundSettingsProxy managedObj, _api_proxytype_tag_owner tag)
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
    /// Background settings go to native through a pointer-to-pointer Convert helper, the reverse of
    /// the handle-based reader above.
    /// </summary>
    internal static unsafe void MarshalBackgroundSettingsToNative(ref BackgroundSettingsProxy managedObj, BackgroundSettings** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertBackgroundSettingsToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Exposure and quality settings are read from a plain native object rather than a handle, so
    /// no null check is made here.
    /// </summary>
    internal static unsafe void MarshalRenderingImageExposureSettingsFromNative(RenderingImageExposureSettings* nativeObj, ref RenderingImageExposureSettingsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_implicit_RenderingImageExposureSettingsProxy(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalRenderingImageExposureSettingsToNative(ref RenderingImageExposureSettingsProxy managedObj, RenderingImageExposureSettings** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertRenderingImageExposureSettingsToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalRenderingQualitySettingsFromNative(RenderingQualitySettings* nativeObj, ref RenderingQualitySettingsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_implicit_RenderingQualitySettingsProxy(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalRenderingQualitySettingsToNative(ref RenderingQualitySettingsProxy managedObj, RenderingQualitySettings** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertRenderingQualitySettingsToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalOutlineFromNative(Outline* nativeObj, ref OutlineProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_implicit_OutlineProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// The native ElementId is dereferenced and passed to a new proxy, so any previous managedObj
    /// is replaced on every call.
    /// </summary>
    internal static unsafe void MarshalElementIdFromNative(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid tag)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }
    internal static unsafe void MarshalLinePatternSegmentTypeToNative(ref LinePatternSegmentTypeProxy managedObj, LineSegType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    internal static unsafe void MarshalLinePatternSegmentTypeFromNative(LineSegType.Enum* nativeObj, ref LinePatternSegmentTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LinePatternSegmentTypeProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalViewDisplayBackgroundTypeFromNative(ViewDisplayBackgroundType.Enum* nativeObj, ref ViewDisplayBackgroundTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (ViewDisplayBackgroundTypeProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalViewDisplayBackgroundImageFlagsFromNative(ViewDisplayBackgroundImageFlags.Enum* nativeObj, ref ViewDisplayBackgroundImageFlagsProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (ViewDisplayBackgroundImageFlagsProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalViewDisplayBackgroundFromNative(ViewDisplayBackground* nativeObj, ref ViewDisplayBackgroundProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_implicit_ViewDisplayBackgroundProxy(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalViewDisplayBackgroundImageFlagsToNative(ref ViewDisplayBackgroundImageFlagsProxy managedObj, ViewDisplayBackgroundImageFlags.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Like UV, the ElementId proxy arrives by value, and the helper writes the native id in place.
    /// </summary>
    internal static unsafe void MarshalElementIdToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid tag)
    {
        cs_marshal_2_native_class_implicit_ElementIdProxy(managedObj, nativeObj, convParam);
    }
    internal static unsafe void MarshalShowHiddenLinesValuesFromNative(ShowHiddenLinesValues.Enum* nativeObj, ref ShowHiddenLinesValuesProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (ShowHiddenLinesValuesProxy)(*(int*)nativeObj);
    }
    internal static unsafe void MarshalShowHiddenLinesValuesToNative(ref ShowHiddenLinesValuesProxy managedObj, ShowHiddenLinesValues.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }
    /// <summary>
    /// Returns the link's current target without adding a reference, so the caller gains no
    /// ownership of the returned placer.
    /// </summary>
    internal static unsafe PatternPlacer* GetPatternPlacerFromLink(PatternPlacerLink* h)
    {
        return (PatternPlacer*)ProxyLink_GetTarget((ProxyLink*)h);
    }
    /// <summary>
    /// Points the link at a new placer. A reference is added before the pointer is stored, so the
    /// link owns one count on it.
    /// </summary>
    internal static unsafe PatternPlacerLink* SetPatternPlacerLink(PatternPlacerLink* h, PatternPlacer* ptr)
    {
        ReferenceableClass* n;
        // A null placer is stored as null without touching any reference count.
        if (ptr != null)
        {
            n = ReferenceableClass_AddReference((ReferenceableClass*)ptr);
        }
        else
        {
            n = null;
        }
        // The value stored is the pointer returned by AddReference, not ptr itself.
        ProxyLink_Set((ProxyLink*)h, n);
        // The same link is returned, so calls can be chained.
        return h;
    }
    internal static unsafe void ReleaseBufferUnused(ulong count, void* buffer)
    {
    }
    internal static unsafe void ReleaseBufferUnusedArgs(ulong count, void* buffer)
    {
    }
    /// <summary>
    /// A fill-grid handle is a single pointer slot, and its first 8 bytes are the grid pointer.
    /// </summary>
    internal static unsafe FillGrid* GetFillGridFromHandle(FillGridHandle* h)
    {
        return *(FillGrid**)h;
    }
    internal static unsafe void ReleaseBufferUnusedB(ulong count, void* buffer)
    {
    }
    /// <summary>
    /// Wraps a Type in a GC handle and stores the handle's raw pointer in the first pointer-sized
    /// slot of h.
    /// </summary>
    internal static unsafe GcHandleHolder* AllocateGcHandle(GcHandleHolder* h, Type t)
    {
        // GCHandle.Alloc with no type argument makes a Normal handle. It keeps the Type reachable
        // until the handle is freed.
        System.IntPtr n = (System.IntPtr)GCHandle.Alloc(t);
        *(void**)h = n.ToPointer();
        return h;
    }
    /// <summary>
    /// Copies count 8-byte elements rather than count bytes; the flag argument is not read.
    /// </summary>
    internal static unsafe void CopyMemoryBlock(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        // The byte length is count * 8, so count 3 moves 24 bytes. memmove gives a correct result
        // even when the source and destination overlap.
        memmove(toObj, fromObj, count * 8);
    }
    /// <summary>
    /// Releases the link's reference first, then frees the link storage itself only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* DestroyProxyLink(PatternPlacerLink* h, uint flags)
    {
        ProxyLink_Release((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            // The link storage is 8 bytes, one pointer. When this branch runs, the returned h no
            // longer points to live storage and must not be dereferenced.
            delete(h, 8UL);
        }
        return h;
    }
    /// <summary>
    /// Destroys the grid the handle owns, clears the handle, and optionally frees the handle's own
    /// 8 bytes.
    /// </summary>
    internal static unsafe void* DestroyFillGridHandle(FillGridHandle* h, uint flags)
    {
        FillGrid* n = *(FillGrid**)h;
        // An already-empty handle skips destruction, so a zeroed handle can pass through here
        // without error.
        if (n != null)
        {
            // The grid is destructed before its memory is freed; reversing these two calls would
            // run the destructor on freed memory.
            DestructFillGrid(n);
            FreeFillGrid(n);
        }
        *(long*)h = 0L;
        // Bit 0 of flags decides whether the handle storage is freed as well as emptied. Storing
        // zero first leaves a handle that is kept alive looking empty.
        if ((flags & 1) != 0)
        {
            delete(h, 8UL);
        }
        return h;
    }
    /// <summary>
    /// Same release-then-optional-delete sequence as DestroyProxyLink, for the generic handle type.
    /// </summary>
    internal static unsafe void* DestroyProxyLinkHandle(ProxyLinkHandle* h, uint flags)
    {
        ProxyLink_Release((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8UL);
        }
        return h;
    }
    /// <summary>
    /// Releases the link's reference only; the link storage itself is left in place, unlike the
    /// Destroy variants.
    /// </summary>
    internal static unsafe void ReleaseProxyLink(PatternPlacerLink* h)
    {
        ProxyLink_Release((ProxyLink*)h);
    }
    internal static unsafe void ReleaseProxyLinkHandle(ProxyLinkHandle* h)
    {
        ProxyLink_Release((ProxyLink*)h);
    }
    /// <summary>
    /// The identity helpers return their pointer unchanged; they perform no copy or conversion.
    /// </summary>
    internal static unsafe DirectContext3DVertexPosition* IdentityVertexPosition(DirectContext3DVertexPosition* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DVertexPositionNormal* IdentityVertexPositionNormal(DirectContext3DVertexPositionNormal* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DVertexPositionColored* IdentityVertexPositionColored(DirectContext3DVertexPositionColored* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DVertexPositionNormalColored* IdentityVertexPositionNormalColored(DirectContext3DVertexPositionNormalColored* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DIndexPoint* IdentityIndexPoint(DirectContext3DIndexPoint* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DIndexLine* IdentityIndexLine(DirectContext3DIndexLine* t)
    {
        return t;
    }
    internal static unsafe DirectContext3DIndexTriangle* IdentityIndexTriangle(DirectContext3DIndexTriangle* t)
    {
        return t;
    }
    /// <summary>
    /// Clip planes are read from native into the ref proxy with no null check here.
    /// </summary>
    internal static unsafe void MarshalClipPlaneFromNative(ClipPlane* nativeObj, ref ClipPlaneProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertClipPlaneToManaged(nativeObj, ref managedObj);
    }
    internal static unsafe double* IdentityDoublePointer(double* t)
    {
        return t;
    }
    /// <summary>
    /// Unlike MarshalFillGridFromNative, this passes the handle straight to the converter without
    /// checking for a zero pointer.
    /// </summary>
    internal static unsafe void MarshalFillGridFromNativeRef(FillGridHandle* nativeObj, ref FillGridProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertFillGridFromNative(nativeObj, ref managedObj);
    }
    internal static unsafe FillGrid* IdentityFillGrid(FillGrid* t)
    {
        return t;
    }
    internal static unsafe FillPattern* IdentityFillPattern(FillPattern* t)
    {
        return t;
    }
    /// <summary>
    /// Same as the owner-tagged background reader, but without the zero-pointer check.
    /// </summary>
    internal static unsafe void MarshalBackgroundSettingsFromNativeRef(BackgroundSettingsHandle* nativeObj, ref BackgroundSettingsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        cs_marshal_2_managed_class_BackgroundSettingsProxy(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Line pattern segments are copied from native into the ref proxy; the to-native path below
    /// uses a pointer-to-pointer Convert helper.
    /// </summary>
    internal static unsafe void MarshalLinePatternSegmentFromNative(LineSeg* nativeObj, ref LinePatternSegmentProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        CopyLinePatternSegmentFromNative(nativeObj, ref managedObj);
    }
    internal static unsafe void MarshalLinePatternSegmentToNative(ref LinePatternSegmentProxy managedObj, LineSeg** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertLinePatternSegmentToNative(managedObj, nativeObj, convParam);
    }
    internal static unsafe LineSeg* IdentityLineSeg(LineSeg* t)
    {
        return t;
    }
    /// <summary>
    /// Each Swap helper exchanges the two pointer slots through a temporary; the objects they point
    /// to are not moved.
    /// </summary>
    internal static unsafe void SwapLineSegPointers(LineSeg** _Left, LineSeg** _Right)
    {
        LineSeg* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapIndexTrianglePointers(DirectContext3DIndexTriangle** _Left, DirectContext3DIndexTriangle** _Right)
    {
        DirectContext3DIndexTriangle* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapIndexLinePointers(DirectContext3DIndexLine** _Left, DirectContext3DIndexLine** _Right)
    {
        DirectContext3DIndexLine* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapIndexPointPointers(DirectContext3DIndexPoint** _Left, DirectContext3DIndexPoint** _Right)
    {
        DirectContext3DIndexPoint* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapVertexPositionNormalColoredPointers(DirectContext3DVertexPositionNormalColored** _Left, DirectContext3DVertexPositionNormalColored** _Right)
    {
        DirectContext3DVertexPositionNormalColored* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapVertexPositionColoredPointers(DirectContext3DVertexPositionColored** _Left, DirectContext3DVertexPositionColored** _Right)
    {
        DirectContext3DVertexPositionColored* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapVertexPositionNormalPointers(DirectContext3DVertexPositionNormal** _Left, DirectContext3DVertexPositionNormal** _Right)
    {
        DirectContext3DVertexPositionNormal* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapVertexPositionPointers(DirectContext3DVertexPosition** _Left, DirectContext3DVertexPosition** _Right)
    {
        DirectContext3DVertexPosition* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    internal static unsafe void SwapDoublePointers(double** _Left, double** _Right)
    {
        double* h = *_Left;
        *_Left = *_Right;
        *_Right = h;
    }
    /// <summary>
    /// The container's first pointer-sized field is read and returned as its node block.
    /// </summary>
    internal static unsafe std.NodeBlock* GetContainerBuffer(crs.ContainerProxy* h)
    {
        return *(std.NodeBlock**)h;
    }
    /// <summary>
    /// Iterators here are a single 8-byte address, so two iterators are equal only when they hold
    /// the same address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsLineSeg(StdCompat.LineSegIterator* h, StdCompat.LineSegIterator* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }
    /// <summary>
    /// Moves forward one element by adding the element size in bytes, 16 for a line segment. For
    /// example, address A becomes A+16, then A+32.
    /// </summary>
    internal static unsafe StdCompat.LineSegIterator* IteratorAdvanceLineSeg(StdCompat.LineSegIterator* h)
    {
        *(long*)h = *(long*)h + 16L;
        return h;
    }
    /// <summary>
    /// Returns the address the iterator holds, which is a pointer to the current segment.
    /// </summary>
    internal static unsafe LineSeg* IteratorDereferenceLineSeg(StdCompat.LineSegIterator* h)
    {
        return *(LineSeg**)h;
    }
    /// <summary>
    /// The iterator starts at the address that NativeRange_First returns for the range's first
    /// 8-byte field.
    /// </summary>
    internal static unsafe StdCompat.LineSegIterator* IteratorInitFromLineSegRange(LinePatternSegmentListNative* h, StdCompat.LineSegIterator* n)
    {
        *(long*)n = NativeRange_First(*(long*)h);
        return n;
    }
    /// <summary>
    /// Copies the range's first 8-byte field into the iterator as-is, without calling
    /// NativeRange_First.
    /// </summary>
    internal static unsafe StdCompat.LineSegIterator* IteratorCopyLineSeg(LinePatternSegmentListNative* h, StdCompat.LineSegIterator* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsFillGrid(StdCompat.FillGridIterator* h, StdCompat.FillGridIterator* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }
    /// <summary>
    /// The fill-grid stride is 8 bytes, one handle pointer per element.
    /// </summary>
    internal static unsafe StdCompat.FillGridIterator* IteratorAdvanceFillGrid(StdCompat.FillGridIterator* h)
    {
        *(long*)h = *(long*)h + 8L;
        return h;
    }
    /// <summary>
    /// The held address is treated as a pointer to the current FillGridHandle.
    /// </summary>
    internal static unsafe FillGridHandle* IteratorDereferenceFillGrid(StdCompat.FillGridIterator* h)
    {
        return *(FillGridHandle**)h;
    }
    internal static unsafe StdCompat.FillGridIterator* IteratorInitFromFillGridRange(FillGridRangeNative* h, StdCompat.FillGridIterator* n)
    {
        *(long*)n = NativeRange_First(*(long*)h);
        return n;
    }
    internal static unsafe StdCompat.FillGridIterator* IteratorCopyFillGrid(FillGridRangeNative* h, StdCompat.FillGridIterator* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsClipPlane(StdCompat.ClipPlaneIterator* h, StdCompat.ClipPlaneIterator* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }
    /// <summary>
    /// The clip-plane stride is 48 bytes, so two advances from address A give A+96.
    /// </summary>
    internal static unsafe StdCompat.ClipPlaneIterator* IteratorAdvanceClipPlane(StdCompat.ClipPlaneIterator* h)
    {
        *(long*)h = *(long*)h + 48L;
        return h;
    }
    internal static unsafe ClipPlane* IteratorDereferenceClipPlane(StdCompat.ClipPlaneIterator* h)
    {
        return *(ClipPlane**)h;
    }
    /// <summary>
    /// Clip-plane, double and fill-grid ranges are initialised and copied in the same way as the
    /// line-segment range.
    /// </summary>
    internal static unsafe StdCompat.ClipPlaneIterator* IteratorInitFromClipPlaneRange(ClipPlaneListNative* h, StdCompat.ClipPlaneIterator* n)
    {
        *(long*)n = NativeRange_First(*(long*)h);
        return n;
    }
    internal static unsafe StdCompat.ClipPlaneIterator* IteratorCopyClipPlane(ClipPlaneListNative* h, StdCompat.ClipPlaneIterator* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsDouble(StdCompat.DoubleIterator* h, StdCompat.DoubleIterator* _Right)
    {
        return *(long*)h == *(long*)_Right;
    }
    /// <summary>
    /// The double stride is 8 bytes, the size of one double.
    /// </summary>
    internal static unsafe StdCompat.DoubleIterator* IteratorAdvanceDouble(StdCompat.DoubleIterator* h)
    {
        *(long*)h = *(long*)h + 8L;
        return h;
    }
    internal static unsafe double* IteratorDereferenceDouble(StdCompat.DoubleIterator* h)
    {
        return *(double**)h;
    }
    internal static unsafe StdCompat.DoubleIterator* IteratorInitFromDoubleRange(DoubleListNative* h, StdCompat.DoubleIterator* n)
    {
        *(long*)n = NativeRange_First(*(long*)h);
        return n;
    }
    internal static unsafe StdCompat.DoubleIterator* IteratorCopyDouble(DoubleListNative* h, StdCompat.DoubleIterator* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
    /// <summary>
    /// The allocator argument is not read; the node block is freed directly.
    /// </summary>
    internal static unsafe void DeallocateNode(crs.NodeAllocator* _Al, std.NodeBlock* _Ptr)
    {
        FreeNodeBlock(_Ptr);
    }
    /// <summary>
    /// The pointer-to-pointer identity helpers return their argument unchanged, matching the
    /// single-pointer helpers above.
    /// </summary>
    internal static unsafe LineSeg** IdentityLineSegPointer(LineSeg** _Arg)
    {
        return _Arg;
    }
    internal static unsafe DirectContext3DIndexTriangle** IdentityIndexTrianglePointer(DirectContext3DIndexTriangle** _Arg)
    {
        return _Arg;
    }
    internal static unsafe DirectContext3DIndexLine** IdentityIndexLinePointer(DirectContext3DIndexLine** _Arg)
    {
        return _Arg;
    }
    internal static unsafe DirectContext3DIndexPoint** IdentityIndexPointPointer(DirectContext3DIndexPoint** _Arg)
    {
        return _Arg;
    }
    internal static unsafe DirectContext3DVertexPositionNormalColored** IdentityVertexPositionNormalColoredPointer(DirectContext3DVertexPositionNormalColored** _Arg)
    {
        return _Arg;
    }
}
