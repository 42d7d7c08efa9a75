using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB.DirectContext3D;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Module1's DirectContext3D marshalling: streams, camera and clip planes from native memory, the
/// vertices and index primitives to native pointers, one by one or as a native vector of pointers.
/// IndexTriangleVector..G hold the address of a NativeVector of 8-byte pointers: A index triangles,
/// B index lines, C index points, D vertices PositionNormalColored, E PositionColored,
/// F PositionNormal, G Position. The vectors point at the primitives; the proxies keep owning them.
/// </summary>
internal unsafe partial class Module1
{
	// A stream from native gives a proxy of its own kind over it; the host keeps owning the stream.
	internal static void CopyVertexStreamPositionFromNative(DirectContext3DVertexStreamPosition* nativeObj, ref VertexStreamPositionProxy managedObj) { managedObj = new VertexStreamPositionProxy(nativeObj); }
	internal static void CopyVertexStreamPositionNormalFromNative(DirectContext3DVertexStreamPositionNormal* nativeObj, ref VertexStreamPositionNormalProxy managedObj) { managedObj = new VertexStreamPositionNormalProxy(nativeObj); }
	internal static void CopyVertexStreamPositionColoredFromNative(DirectContext3DVertexStreamPositionColored* nativeObj, ref VertexStreamPositionColoredProxy managedObj) { managedObj = new VertexStreamPositionColoredProxy(nativeObj); }
	internal static void CopyVertexStreamPositionNormalColoredFromNative(DirectContext3DVertexStreamPositionNormalColored* nativeObj, ref VertexStreamPositionNormalColoredProxy managedObj) { managedObj = new VertexStreamPositionNormalColoredProxy(nativeObj); }
	internal static void CopyIndexStreamPointFromNative(DirectContext3DIndexStreamPoint* nativeObj, ref IndexStreamPointProxy managedObj) { managedObj = new IndexStreamPointProxy(nativeObj); }
	internal static void CopyIndexStreamLineFromNative(DirectContext3DIndexStreamLine* nativeObj, ref IndexStreamLineProxy managedObj) { managedObj = new IndexStreamLineProxy(nativeObj); }
	internal static void CopyIndexStreamTriangleFromNative(DirectContext3DIndexStreamTriangle* nativeObj, ref IndexStreamTriangleProxy managedObj) { managedObj = new IndexStreamTriangleProxy(nativeObj); }

	/// <summary>
	/// A proxy owning a copy of the native camera.
	/// </summary>
	internal static void cs_marshal_2_managed_class_CameraProxy(DirectContext3DCamera* nativeObj, ref CameraProxy managedObj)
	{
		managedObj = new CameraProxy(CopyNativeValue(nativeObj), true);
	}

	/// <summary>
	/// A proxy owning a copy of the native clip plane.
	/// </summary>
	internal static void ConvertClipPlaneToManagedCore(ClipPlane* nativeObj, ref ClipPlaneProxy managedObj)
	{
		managedObj = new ClipPlaneProxy(CopyNativeValue(nativeObj), true);
	}

	/// <summary>
	/// A new list with a proxy for each 48-byte clip plane of the native vector, in order.
	/// </summary>
	internal static void cs_marshal_2_managed_array_implicit_ClipPlaneProxy(ClipPlaneListNative* nativeObj, ref IList<ClipPlaneProxy> managedObj, _api_proxytype_tag_arr tag)
	{
		var list = new List<ClipPlaneProxy>();
		StdCompat.ClipPlaneIterator it, end;
		IteratorInitFromClipPlaneRange(nativeObj, &it);
		*(byte**)&end = (*(NativeVector**)nativeObj)->Last;
		for (; !IteratorEqualsClipPlane(&it, &end); IteratorAdvanceClipPlane(&it))
		{
			ClipPlaneProxy plane = null;
			ConvertClipPlaneToManaged(IteratorDereferenceClipPlane(&it), ref plane);
			list.Add(plane);
		}
		managedObj = list;
	}

	// The primitives to native follow ConvertCameraToNative: a proxy gives its native pointer, a null
	// one goes to NullAllowed.
	internal static void ConvertVertexPositionToNative(VertexPositionProxy managedObj, DirectContext3DVertexPosition** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexPosition();
		else if (NullAllowed(convParam, "APIDirectContext3DVertexPositionProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertVertexPositionNormalToNative(VertexPositionNormalProxy managedObj, DirectContext3DVertexPositionNormal** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexPositionNormal();
		else if (NullAllowed(convParam, "APIDirectContext3DVertexPositionNormalProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertVertexPositionColoredToNative(VertexPositionColoredProxy managedObj, DirectContext3DVertexPositionColored** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexPositionColored();
		else if (NullAllowed(convParam, "APIDirectContext3DVertexPositionColoredProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertVertexPositionNormalColoredToNative(VertexPositionNormalColoredProxy managedObj, DirectContext3DVertexPositionNormalColored** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DVertexPositionNormalColored();
		else if (NullAllowed(convParam, "APIDirectContext3DVertexPositionNormalColoredProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertIndexPointToNative(IndexPointProxy managedObj, DirectContext3DIndexPoint** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DIndexPoint();
		else if (NullAllowed(convParam, "APIDirectContext3DIndexPointProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertIndexLineToNative(IndexLineProxy managedObj, DirectContext3DIndexLine** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DIndexLine();
		else if (NullAllowed(convParam, "APIDirectContext3DIndexLineProxyTypeConverter")) *nativeObj = null;
	}

	internal static void ConvertIndexTriangleToNative(IndexTriangleProxy managedObj, DirectContext3DIndexTriangle** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj is not null) *nativeObj = managedObj.getNativeObjectAsDirectContext3DIndexTriangle();
		else if (NullAllowed(convParam, "APIDirectContext3DIndexTriangleProxyTypeConverter")) *nativeObj = null;
	}

	/// <summary>
	/// ConvertCameraToNative's rule for a null proxy: false (slot left as it was) with no convParam,
	/// true (write null) with AllowNull, ArgumentNullExceptionProxy naming convParam.ArgName otherwise.
	/// </summary>
	private static bool NullAllowed(ManagedProxyToNativeParameter convParam, string converter)
	{
		if (convParam is null)
			return false;
		if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
			return true;
		throw new ArgumentNullExceptionProxy(
			new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\" + converter + ".h", 69, converter + "::ManagedToNative"),
			convParam.ArgName, convParam.ToString());
	}

	// The lists to native: the handle gets a new vector of the primitives' pointers, in order.
	internal static void VertexPositionToNative(ref IList<VertexPositionProxy> managedObj, VertexPositionVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<VertexPositionProxy, DirectContext3DVertexPosition>(managedObj, nativeObj, convParam, &ConvertVertexPositionToNative); }
	internal static void VertexPositionNormalToNative(ref IList<VertexPositionNormalProxy> managedObj, VertexPositionNormalVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<VertexPositionNormalProxy, DirectContext3DVertexPositionNormal>(managedObj, nativeObj, convParam, &ConvertVertexPositionNormalToNative); }
	internal static void VertexPositionColoredToNative(ref IList<VertexPositionColoredProxy> managedObj, VertexPositionColoredVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<VertexPositionColoredProxy, DirectContext3DVertexPositionColored>(managedObj, nativeObj, convParam, &ConvertVertexPositionColoredToNative); }
	internal static void VertexPositionNormalColoredToNative(ref IList<VertexPositionNormalColoredProxy> managedObj, VertexPositionNormalColoredVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<VertexPositionNormalColoredProxy, DirectContext3DVertexPositionNormalColored>(managedObj, nativeObj, convParam, &ConvertVertexPositionNormalColoredToNative); }
	internal static void MarshalIndexPointToNative(ref IList<IndexPointProxy> managedObj, IndexPointVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<IndexPointProxy, DirectContext3DIndexPoint>(managedObj, nativeObj, convParam, &ConvertIndexPointToNative); }
	internal static void MarshalIndexLineToNative(ref IList<IndexLineProxy> managedObj, IndexLineVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<IndexLineProxy, DirectContext3DIndexLine>(managedObj, nativeObj, convParam, &ConvertIndexLineToNative); }
	internal static void MarshalIndexTriangleToNative(ref IList<IndexTriangleProxy> managedObj, IndexTriangleVector* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag) { FillPointerVector<IndexTriangleProxy, DirectContext3DIndexTriangle>(managedObj, nativeObj, convParam, &ConvertIndexTriangleToNative); }

	/// <summary>
	/// Points the handle at a new vector with one pointer slot per proxy, each filled by convert
	/// with convParam (a slot a null proxy leaves as it was stays null).
	/// </summary>
	private static void FillPointerVector<TProxy, TNative>(IList<TProxy> proxies, void* handle, ManagedProxyToNativeParameter convParam, delegate*<TProxy, TNative**, ManagedProxyToNativeParameter, void> convert) where TNative : unmanaged
	{
		NativeVector* vector = NativeVector.Create((ulong)sizeof(TNative*), (ulong)proxies.Count);
		var slot = (TNative**)vector->First;
		foreach (TProxy proxy in proxies)
			convert(proxy, slot++, convParam);
		*(NativeVector**)handle = vector;
	}

	// h gets an independent copy of the pointer vector other holds (the primitives are shared).
	internal static void CopyIndexTriangleVector(IndexTriangleVector* h, IndexTriangleVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyIndexLineVector(IndexLineVector* h, IndexLineVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyIndexPointVector(IndexPointVector* h, IndexPointVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyVertexPositionNormalColoredVector(VertexPositionNormalColoredVector* h, VertexPositionNormalColoredVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyVertexPositionColoredVector(VertexPositionColoredVector* h, VertexPositionColoredVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyVertexPositionNormalVector(VertexPositionNormalVector* h, VertexPositionNormalVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
	internal static void CopyVertexPositionVector(VertexPositionVector* h, VertexPositionVector* other) { *(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, (ulong)sizeof(void*)); }
}
