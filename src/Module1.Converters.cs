/*
 * Static helpers that carry values between managed proxy objects and native pointers in both
 * directions. Managed-to-native converters write a native pointer or value through a
 * caller-supplied slot. Deleters run a type's destructor and then, depending on bits in a flags
 * word, release its memory. Initializers zero the first eight bytes of a handle, and
 * native-to-managed converters either copy a value out or wrap a native pointer in a proxy that
 * may own it. The by-reference converters forward to by-value overloads of the same name, so each
 * type's null handling lives in one place; no state is shared between helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NativeProxyDB = Autodesk.Revit.Proxy.DB;
using NativeProxyDirectContext3D = Autodesk.Revit.Proxy.DB.DirectContext3D;
using NativeProxyExceptions = Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
    #region Managed to native converters

    /// <summary>
    /// Resolves a camera proxy to its native pointer and stores it in *nativeObj. A non-null proxy
    /// always wins and the parameter object is then ignored. For a null proxy there are three
    /// outcomes: convParam null leaves *nativeObj untouched, Option AllowNull writes null, and any
    /// other option throws an argument-null exception naming convParam.ArgName. For example, a null
    /// proxy with a non-AllowNull option and ArgName "camera" throws instead of writing anything.
    /// The other pointer converters below repeat this exact sequence for their own types.
    /// </summary>
    internal static unsafe void ConvertCameraToNative(NativeProxyDirectContext3D.CameraProxy managedObj, DirectContext3DCamera** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The proxy check comes first, so a valid object is converted even when convParam would
        // forbid null.
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsDirectContext3DCamera();
            return;
        }
        // With no parameter object there is no rule to apply, so the slot keeps whatever the
        // caller put there; callers relying on a written value must pre-initialize it.
        if (convParam is null)
            return;
        // AllowNull is the only option that turns a missing proxy into a native null instead of an
        // exception.
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        // The function name and the source reference built here only label the exception; they do
        // not change which argument is reported.
        string functionName = "APIDirectContext3DCameraProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIDirectContext3DCameraProxyTypeConverter.h", 69, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter: proxy present gives its native transform, AllowNull
    /// gives null, null convParam writes nothing, anything else throws.
    /// </summary>
    internal static unsafe void ConvertTransformToNative(NativeProxyDB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsTrf();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APITrfProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 69, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native effect-instance pointer.
    /// </summary>
    internal static unsafe void ConvertEffectInstanceToNative(NativeProxyDirectContext3D.EffectInstanceProxy managedObj, DirectContext3DEffectInstance** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsDirectContext3DEffectInstance();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIDirectContext3DEffectInstanceProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIDirectContext3DEffectInstanceProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native index-buffer pointer.
    /// </summary>
    internal static unsafe void ConvertIndexBufferToNative(NativeProxyDirectContext3D.IndexBufferProxy managedObj, DirectContext3DIndexBuffer** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsDirectContext3DIndexBuffer();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIDirectContext3DIndexBufferProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIDirectContext3DIndexBufferProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native vertex-buffer pointer.
    /// </summary>
    internal static unsafe void ConvertVertexBufferToNative(NativeProxyDirectContext3D.VertexBufferProxy managedObj, DirectContext3DVertexBuffer** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexBuffer();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIDirectContext3DVertexBufferProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIDirectContext3DVertexBufferProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native vertex-format pointer.
    /// </summary>
    internal static unsafe void ConvertVertexFormatToNative(NativeProxyDirectContext3D.VertexFormatProxy managedObj, DirectContext3DVertexFormat** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexFormat();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIDirectContext3DVertexFormatProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIDirectContext3DVertexFormatProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native fill-grid pointer; only a
    /// non-null proxy yields a non-null result.
    /// </summary>
    internal static unsafe void ConvertFillGridToNative(NativeProxyDB.FillGridProxy managedObj, FillGrid** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsFillGrid();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIFillGridProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIFillGridProxyTypeConverter.h", 69, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native fill-pattern pointer.
    /// </summary>
    internal static unsafe void ConvertFillPatternToNative(NativeProxyDB.FillPatternProxy managedObj, FillPattern** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsFillPattern();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIFillPatternProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIFillPatternProxyTypeConverter.h", 69, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native exposure-settings pointer.
    /// </summary>
    internal static unsafe void ConvertRenderingImageExposureSettingsToNative(NativeProxyDB.RenderingImageExposureSettingsProxy managedObj, RenderingImageExposureSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsRenderingImageExposureSettings();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIRenderingImageExposureSettingsProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIRenderingImageExposureSettingsProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter, producing the native quality-settings pointer.
    /// </summary>
    internal static unsafe void ConvertRenderingQualitySettingsToNative(NativeProxyDB.RenderingQualitySettingsProxy managedObj, RenderingQualitySettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsRenderingQualitySettings();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APIRenderingQualitySettingsProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIRenderingQualitySettingsProxyTypeConverter.h", 82, functionName),
            convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Same null rules as the camera converter; the segment proxy is resolved to a native
    /// line-segment pointer.
    /// </summary>
    internal static unsafe void ConvertLinePatternSegmentToNative(NativeProxyDB.LinePatternSegmentProxy managedObj, LineSeg** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is not null)
        {
            *nativeObj = managedObj.getNativeObjectAsLineSeg();
            return;
        }
        if (convParam is null)
            return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }
        string functionName = "APILineSegProxyTypeConverter::ManagedToNative";
        throw new NativeProxyExceptions.ArgumentNullExceptionProxy(
            new NativeProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APILineSegProxyTypeConverter.h", 69, functionName),
            convParam.ArgName, convParam.ToString());
    }

    #endregion

    #region Native object destruction

    internal static unsafe void* DeleteVertexPosition(DirectContext3DVertexPosition* h, uint flags)
    {
        DestructVertexPosition(h);
        // Only the lowest bit decides release; any other bits are ignored by this deleter.
        if ((flags & 1u) != 0u)
            @delete(h, 32ul);
        // The same address comes back whether or not it was released; after a release it must not
        // be dereferenced.
        return h;
    }

    internal static unsafe void* DeleteVertexPositionNormal(DirectContext3DVertexPositionNormal* h, uint flags)
    {
        DestructVertexPositionNormal(h);
        if ((flags & 1u) != 0u)
            @delete(h, 56ul);
        return h;
    }

    /// <summary>
    /// Same destroy-then-optionally-release sequence as the other simple deleters.
    /// </summary>
    internal static unsafe void* DeleteVertexPositionColored(DirectContext3DVertexPositionColored* h, uint flags)
    {
        DestructVertexPositionColored(h);
        if ((flags & 1u) != 0u)
            @delete(h, 40ul);
        return h;
    }

    /// <summary>
    /// Same destroy-then-optionally-release sequence as the other simple deleters.
    /// </summary>
    internal static unsafe void* DeleteVertexPositionNormalColored(DirectContext3DVertexPositionNormalColored* h, uint flags)
    {
        DestructVertexPositionNormalColored(h);
        if ((flags & 1u) != 0u)
            @delete(h, 64ul);
        return h;
    }

    /// <summary>
    /// Same destroy-then-optionally-release sequence; used for native vertex buffers.
    /// </summary>
    internal static unsafe void* DeleteVertexBuffer(DirectContext3DVertexBuffer* h, uint flags)
    {
        DestructVertexBuffer(h);
        if ((flags & 1u) != 0u)
            @delete(h, 32ul);
        return h;
    }

    /// <summary>
    /// Same destroy-then-optionally-release sequence, one of three index-primitive deleters.
    /// </summary>
    internal static unsafe void* DeleteIndexPoint(DirectContext3DIndexPoint* h, uint flags)
    {
        DestructIndexPoint(h);
        if ((flags & 1u) != 0u)
            @delete(h, 16ul);
        return h;
    }

    internal static unsafe void* DeleteIndexLine(DirectContext3DIndexLine* h, uint flags)
    {
        DestructIndexLine(h);
        if ((flags & 1u) != 0u)
            @delete(h, 16ul);
        return h;
    }

    internal static unsafe void* DeleteIndexTriangle(DirectContext3DIndexTriangle* h, uint flags)
    {
        DestructIndexTriangle(h);
        if ((flags & 1u) != 0u)
            @delete(h, 24ul);
        return h;
    }

    /// <summary>
    /// Same destroy-then-optionally-release sequence; used for native index buffers.
    /// </summary>
    internal static unsafe void* DeleteIndexBuffer(DirectContext3DIndexBuffer* h, uint flags)
    {
        DestructIndexBuffer(h);
        if ((flags & 1u) != 0u)
            @delete(h, 32ul);
        return h;
    }

    internal static unsafe void* DeleteEffectInstance(DirectContext3DEffectInstance* h, uint flags)
    {
        DestructEffectInstance(h);
        if ((flags & 1u) != 0u)
            @delete(h, 8ul);
        return h;
    }

    internal static unsafe void* DeleteVertexFormat(DirectContext3DVertexFormat* h, uint flags)
    {
        DestructVertexFormat(h);
        if ((flags & 1u) != 0u)
            @delete(h, 8ul);
        return h;
    }

    internal static unsafe void* DeleteFillGrid(FillGrid* h, uint flags)
    {
        DestructFillGrid(h);
        if ((flags & 1u) != 0u)
        {
            // Bit 4 is consulted only inside the release branch, so setting it alone never
            // releases anything.
            if ((flags & 4u) == 0u)
                FreeFillGrid(h);
            else
                @delete(h, 48ul);
        }
        return h;
    }

    internal static unsafe void* DeleteFillPattern(FillPattern* h, uint flags)
    {
        DestructFillPattern(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
                FreeFillPattern(h);
            else
                @delete(h, 48ul);
        }
        return h;
    }

    /// <summary>
    /// Single-bit deleter like the vertex ones; quality settings have no separate free path.
    /// </summary>
    internal static unsafe void* DeleteRenderingQualitySettings(RenderingQualitySettings* h, uint flags)
    {
        DestructRenderingQualitySettings(h);
        if ((flags & 1u) != 0u)
            @delete(h, 232ul);
        return h;
    }

    internal static unsafe void* DeleteRenderingImageExposureSettings(RenderingImageExposureSettings* h, uint flags)
    {
        DestructRenderingImageExposureSettings(h);
        if ((flags & 1u) != 0u)
            @delete(h, 112ul);
        return h;
    }

    internal static unsafe void* DeleteRepId(GSymbolGRepId* h, uint flags)
    {
        DestructRepId(h);
        if ((flags & 1u) != 0u)
            @delete(h, 32ul);
        return h;
    }

    internal static unsafe void* DeleteLinePattern(LinePattern* h, uint flags)
    {
        DestructLinePattern(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
                FreeLinePattern(h);
            else
                @delete(h, 24ul);
        }
        return h;
    }

    internal static unsafe void* DeletePatternPlacer(PatternPlacer* h, uint flags)
    {
        DestructPatternPlacer(h);
        if ((flags & 1u) != 0u)
            @delete(h, 72ul);
        return h;
    }

    internal static unsafe void* DeleteViewDisplayBackground(ViewDisplayBackground* h, uint flags)
    {
        DestructViewDisplayBackground(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
                FreeViewDisplayBackground(h);
            else
                @delete(h, 64ul);
        }
        return h;
    }

    #endregion

    #region Native handle initialization

    /// <summary>
    /// Clears the first eight bytes of the handle, which marks it empty, and returns the same
    /// pointer so the call can be chained. Any bytes past the first eight are not touched.
    /// </summary>
    internal static unsafe VertexPositionVector* InitVertexPositionVector(VertexPositionVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe VertexPositionNormalVector* InitVertexPositionNormalVector(VertexPositionNormalVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe VertexPositionColoredVector* InitVertexPositionColoredVector(VertexPositionColoredVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe VertexPositionNormalColoredVector* InitVertexPositionNormalColoredVector(VertexPositionNormalColoredVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Same eight-byte zeroing as the vertex vector initializers, applied to the index-point
    /// vector.
    /// </summary>
    internal static unsafe IndexPointVector* InitIndexPointVector(IndexPointVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe IndexLineVector* InitIndexLineVector(IndexLineVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe IndexTriangleVector* InitIndexTriangleVector(IndexTriangleVector* h)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Same eight-byte zeroing; the list types below differ only in their pointer type.
    /// </summary>
    internal static unsafe DoubleListNative* ResetNativeDoubleList(DoubleListNative* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe FillGridArrayNative* ResetNativeFillGridList(FillGridArrayNative* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe FillPatternListNative* ResetNativeFillPatternList(FillPatternListNative* h)
    {
        *(long*)h = 0L;
        return h;
    }

    internal static unsafe LinePatternSegmentListNative* ResetNativeLinePatternSegmentList(LinePatternSegmentListNative* h)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Reports whether the handle's first eight bytes are zero, the state the initializers above
    /// produce. The second argument is never read. The result is marshaled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNativePointerNull(BackgroundSettingsHandle* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    #endregion

    #region Native to managed converters

    /// <summary>
    /// Moves a native fill grid out of its handle into a new proxy. A null pointer in the handle
    /// yields a null proxy and leaves the handle as it was. Otherwise the handle slot is cleared
    /// before the proxy is built with true for its second argument, so afterward the pointer sits
    /// only in the proxy.
    /// </summary>
    internal static unsafe void ConvertFillGridFromNative(FillGridHandle* nativeObj, ref NativeProxyDB.FillGridProxy managedObj)
    {
        // The handle is read as a pointer-sized slot holding the fill-grid pointer.
        FillGrid* native = *(FillGrid**)nativeObj;
        if (native == null)
        {
            managedObj = null;
            return;
        }
        // Ownership passes to the proxy.
        *(FillGrid**)nativeObj = null;
        managedObj = new NativeProxyDB.FillGridProxy(native, true);
    }

    /// <summary>
    /// Builds a managed string from the character pointer that GetStringChars returns for the
    /// native string; the native object is not modified.
    /// </summary>
    internal static unsafe void ConvertNativeStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetStringChars(nativeObj));
    }

    /// <summary>
    /// Copies the element id by value into a new proxy, so later changes on either side do not
    /// reach the other.
    /// </summary>
    internal static unsafe void ConvertElementIdFromNative(ElementId* nativeObj, ref NativeProxyDB.ElementIdProxy managedObj)
    {
        managedObj = new NativeProxyDB.ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Factory wrapping a native gradient-settings pointer; the owned flag is passed through
    /// unchanged, so the caller decides who holds the pointer.
    /// </summary>
    internal static unsafe object GradientBackgroundSettingsProxy_GradientBackgroundSettings_Creator(GradientBackgroundSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new NativeProxyDB.GradientBackgroundSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Factory like the gradient one, for image background settings, with the same owned
    /// pass-through.
    /// </summary>
    internal static unsafe object ImageBackgroundSettingsProxy_ImageBackgroundSettings_Creator(ImageBackgroundSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new NativeProxyDB.ImageBackgroundSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Factory like the gradient one, for sky background settings, with the same owned
    /// pass-through.
    /// </summary>
    internal static unsafe object SkyBackgroundSettingsProxy_SkyBackgroundSettings_Creator(SkyBackgroundSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new NativeProxyDB.SkyBackgroundSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Delegates to the copy routine, which fills the existing ref target instead of returning a
    /// new value here.
    /// </summary>
    internal static unsafe void ConvertLinePatternSegmentFromNative(LineSeg* nativeObj, ref NativeProxyDB.LinePatternSegmentProxy managedObj)
    {
        CopyLinePatternSegmentFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The native color is a packed 32-bit value handed unchanged to the proxy constructor.
    /// </summary>
    internal static unsafe void ConvertColorFromNative(uint* nativeObj, ref NativeProxyDB.ColorProxy managedObj)
    {
        managedObj = new NativeProxyDB.ColorProxy(*nativeObj);
    }

    internal static unsafe void ConvertUIntFromNative(uint* nativeObj, ref uint managedObj)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Reads the native enum as a 4-byte int and casts it straight to the proxy enum; no range
    /// check is done, so an out-of-range native value becomes an undefined proxy value.
    /// </summary>
    internal static unsafe void ConvertProjectionMethodFromNative(DirectContext3DProjectionMethod.Enum* nativeObj, ref NativeProxyDirectContext3D.ProjectionMethodProxy managedObj)
    {
        managedObj = (NativeProxyDirectContext3D.ProjectionMethodProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ConvertDoubleFromNative(double* nativeObj, ref double managedObj)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void ConvertIntFromNative(int* nativeObj, ref int managedObj)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void ConvertColorWithTransparencyFromNative(ColorWithTransparency* nativeObj, ref NativeProxyDB.ColorWithTransparencyProxy managedObj)
    {
        CopyColorWithTransparencyFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Reads the raw byte instead of the bool directly, so any non-zero byte counts as true: a
    /// stored 0x02 yields true and only 0x00 yields false.
    /// </summary>
    internal static unsafe void ConvertBoolFromNative(bool* nativeObj, ref bool managedObj)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// The vertex and index stream converters below all delegate to their copy routines, which
    /// write into the ref target.
    /// </summary>
    internal static unsafe void ConvertVertexStreamPositionFromNative(DirectContext3DVertexStreamPosition* nativeObj, ref NativeProxyDirectContext3D.VertexStreamPositionProxy managedObj)
    {
        CopyVertexStreamPositionFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertVertexStreamPositionNormalFromNative(DirectContext3DVertexStreamPositionNormal* nativeObj, ref NativeProxyDirectContext3D.VertexStreamPositionNormalProxy managedObj)
    {
        CopyVertexStreamPositionNormalFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertVertexStreamPositionColoredFromNative(DirectContext3DVertexStreamPositionColored* nativeObj, ref NativeProxyDirectContext3D.VertexStreamPositionColoredProxy managedObj)
    {
        CopyVertexStreamPositionColoredFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertVertexStreamPositionNormalColoredFromNative(DirectContext3DVertexStreamPositionNormalColored* nativeObj, ref NativeProxyDirectContext3D.VertexStreamPositionNormalColoredProxy managedObj)
    {
        CopyVertexStreamPositionNormalColoredFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Wraps the raw address without reading through it; a null pointer becomes IntPtr.Zero.
    /// </summary>
    internal static unsafe void ConvertPointerToIntPtr(void* nativeObj, ref nint managedObj)
    {
        managedObj = new IntPtr(nativeObj);
    }

    internal static unsafe void ConvertIndexStreamPointFromNative(DirectContext3DIndexStreamPoint* nativeObj, ref NativeProxyDirectContext3D.IndexStreamPointProxy managedObj)
    {
        CopyIndexStreamPointFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertIndexStreamLineFromNative(DirectContext3DIndexStreamLine* nativeObj, ref NativeProxyDirectContext3D.IndexStreamLineProxy managedObj)
    {
        CopyIndexStreamLineFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertIndexStreamTriangleFromNative(DirectContext3DIndexStreamTriangle* nativeObj, ref NativeProxyDirectContext3D.IndexStreamTriangleProxy managedObj)
    {
        CopyIndexStreamTriangleFromNative(nativeObj, ref managedObj);
    }

    #endregion

    #region Managed to native value and reference converters

    /// <summary>
    /// Plain copy of the value; convParam has no effect on value types.
    /// </summary>
    internal static unsafe void ConvertUIntToNative(ref uint managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// Forwards to the by-value overload of the same name, so that overload's null rules decide the
    /// result.
    /// </summary>
    internal static unsafe void ConvertColorToNative(ref NativeProxyDB.ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertColorToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards the current value to ConvertCameraToNative, so a null proxy follows the AllowNull
    /// and throw rules shown there.
    /// </summary>
    internal static unsafe void ConvertCameraRefToNative(ref NativeProxyDirectContext3D.CameraProxy managedObj, DirectContext3DCamera** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertCameraToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertXYZRefToNative(ref NativeProxyDB.XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertXYZToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Writes the proxy enum as a 4-byte int into the native enum slot with no range check;
    /// convParam is ignored.
    /// </summary>
    internal static unsafe void ConvertProjectionMethodToNative(ref NativeProxyDirectContext3D.ProjectionMethodProxy managedObj, DirectContext3DProjectionMethod.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ConvertDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ConvertTransformRefToNative(ref NativeProxyDB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertTransformToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertColorWithTransparencyToNative(ref NativeProxyDB.ColorWithTransparencyProxy managedObj, ColorWithTransparency** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertColorWithTransparencyToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertVertexPositionToNative(ref NativeProxyDirectContext3D.VertexPositionProxy managedObj, DirectContext3DVertexPosition** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexPositionToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Passes the list by reference with a default-valued tag; conversion of the elements and
    /// handling of a null list happen in the callee.
    /// </summary>
    internal static unsafe void ConvertVertexPositionListToNative(ref IList<NativeProxyDirectContext3D.VertexPositionProxy> managedObj, VertexPositionVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        VertexPositionToNative(ref managedObj, nativeObj, convParam, tag);
    }

    /// <summary>
    /// Identity accessor: the handle pointer is itself the vector pointer, so it is returned
    /// unchanged.
    /// </summary>
    internal static unsafe VertexPositionVector* GetVertexPositionVectorPointer(VertexPositionVector* handle)
    {
        return handle;
    }

    internal static unsafe void ConvertVertexPositionNormalToNative(ref NativeProxyDirectContext3D.VertexPositionNormalProxy managedObj, DirectContext3DVertexPositionNormal** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexPositionNormalToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern as the vertex-position list: a default tag and the list by reference go to
    /// the element converter.
    /// </summary>
    internal static unsafe void ConvertVertexPositionNormalListToNative(ref IList<NativeProxyDirectContext3D.VertexPositionNormalProxy> managedObj, VertexPositionNormalVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        VertexPositionNormalToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe VertexPositionNormalVector* GetVertexPositionNormalVectorPointer(VertexPositionNormalVector* handle)
    {
        return handle;
    }

    internal static unsafe void ConvertVertexPositionColoredToNative(ref NativeProxyDirectContext3D.VertexPositionColoredProxy managedObj, DirectContext3DVertexPositionColored** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexPositionColoredToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern as the vertex-position list.
    /// </summary>
    internal static unsafe void ConvertVertexPositionColoredListToNative(ref IList<NativeProxyDirectContext3D.VertexPositionColoredProxy> managedObj, VertexPositionColoredVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        VertexPositionColoredToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe VertexPositionColoredVector* GetVertexPositionColoredVectorPointer(VertexPositionColoredVector* handle)
    {
        return handle;
    }

    internal static unsafe void ConvertVertexPositionNormalColoredToNative(ref NativeProxyDirectContext3D.VertexPositionNormalColoredProxy managedObj, DirectContext3DVertexPositionNormalColored** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexPositionNormalColoredToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern as the vertex-position list.
    /// </summary>
    internal static unsafe void ConvertVertexPositionNormalColoredListToNative(ref IList<NativeProxyDirectContext3D.VertexPositionNormalColoredProxy> managedObj, VertexPositionNormalColoredVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        VertexPositionNormalColoredToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe VertexPositionNormalColoredVector* GetVertexPositionNormalColoredVectorPointer(VertexPositionNormalColoredVector* handle)
    {
        return handle;
    }

    /// <summary>
    /// Plain copy of the value; convParam has no effect.
    /// </summary>
    internal static unsafe void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ConvertIndexPointToNative(ref NativeProxyDirectContext3D.IndexPointProxy managedObj, DirectContext3DIndexPoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertIndexPointToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern as the vertex lists, routed through the index-point marshaler.
    /// </summary>
    internal static unsafe void ConvertIndexPointListToNative(ref IList<NativeProxyDirectContext3D.IndexPointProxy> managedObj, IndexPointVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        MarshalIndexPointToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe IndexPointVector* GetIndexPointVectorPointer(IndexPointVector* handle)
    {
        return handle;
    }

    internal static unsafe void ConvertIndexLineToNative(ref NativeProxyDirectContext3D.IndexLineProxy managedObj, DirectContext3DIndexLine** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertIndexLineToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern, routed through the index-line marshaler.
    /// </summary>
    internal static unsafe void ConvertIndexLineListToNative(ref IList<NativeProxyDirectContext3D.IndexLineProxy> managedObj, IndexLineVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        MarshalIndexLineToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe IndexLineVector* GetIndexLineVectorPointer(IndexLineVector* handle)
    {
        return handle;
    }

    internal static unsafe void ConvertIndexTriangleToNative(ref NativeProxyDirectContext3D.IndexTriangleProxy managedObj, DirectContext3DIndexTriangle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertIndexTriangleToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Same list pattern, routed through the index-triangle marshaler.
    /// </summary>
    internal static unsafe void ConvertIndexTriangleListToNative(ref IList<NativeProxyDirectContext3D.IndexTriangleProxy> managedObj, IndexTriangleVector* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default;
        MarshalIndexTriangleToNative(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe IndexTriangleVector* GetIndexTriangleVectorPointer(IndexTriangleVector* handle)
    {
        return handle;
    }

    /// <summary>
    /// Writes the format-bit enum as a 4-byte int with no validation, so combined bit values pass
    /// through unchanged.
    /// </summary>
    internal static unsafe void ConvertVertexFormatBitsToNative(ref NativeProxyDirectContext3D.VertexFormatBitsProxy managedObj, DirectContext3DVertexFormatBits.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Forwards to ConvertVertexFormatToNative, so a null proxy follows its AllowNull and throw
    /// rules.
    /// </summary>
    internal static unsafe void ConvertVertexFormatRefToNative(ref NativeProxyDirectContext3D.VertexFormatProxy managedObj, DirectContext3DVertexFormat** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexFormatToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to the by-value overload of the same name; null handling is decided there.
    /// </summary>
    internal static unsafe void ConvertClipPlaneToNative(ref NativeProxyDirectContext3D.ClipPlaneProxy managedObj, ClipPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertClipPlaneToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to ConvertVertexBufferToNative and inherits its null rules.
    /// </summary>
    internal static unsafe void ConvertVertexBufferRefToNative(ref NativeProxyDirectContext3D.VertexBufferProxy managedObj, DirectContext3DVertexBuffer** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertVertexBufferToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to ConvertIndexBufferToNative and inherits its null rules.
    /// </summary>
    internal static unsafe void ConvertIndexBufferRefToNative(ref NativeProxyDirectContext3D.IndexBufferProxy managedObj, DirectContext3DIndexBuffer** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertIndexBufferToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to ConvertEffectInstanceToNative and inherits its null rules.
    /// </summary>
    internal static unsafe void ConvertEffectInstanceRefToNative(ref NativeProxyDirectContext3D.EffectInstanceProxy managedObj, DirectContext3DEffectInstance** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertEffectInstanceToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Writes the primitive-type enum as a 4-byte int with no range check; convParam is ignored.
    /// </summary>
    internal static unsafe void ConvertPrimitiveTypeToNative(ref NativeProxyDirectContext3D.PrimitiveTypeProxy managedObj, DirectContext3DPrimitiveType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    #endregion
}
