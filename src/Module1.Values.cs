using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Module1's value marshalling: strings, element ids, UV and XYZ written by value, and lists of
/// doubles in a native vector. A null value with no convParam leaves the native value; with
/// DisallowNull it throws ArgumentNullExceptionProxy; with any other option it leaves the value.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Makes the native string hold a copy of managedObj.
	/// </summary>
	internal static void cs_marshal_2_native_class_implicit_string(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj != null) { AssignManagedString((ATL.WideStringBase*)nativeObj, managedObj); return; }
		ThrowIfNullDisallowed(convParam, "APIAStringProxyTypeConverter", 44);
	}

	internal static void cs_marshal_2_native_class_implicit_UVProxy(UVProxy managedObj, UVUtils.UV* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj != null)
		{
			((double*)nativeObj)[0] = managedObj.U;
			((double*)nativeObj)[1] = managedObj.V;
			return;
		}
		ThrowIfNullDisallowed(convParam, "APIUVProxyTypeConverter", 46);
	}

	internal static void cs_marshal_2_native_class_implicit_ElementIdProxy(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj != null) { *nativeObj = managedObj.getElementId(); return; }
		ThrowIfNullDisallowed(convParam, "APIElementIdProxyTypeConverter", 42);
	}

	/// <summary>
	/// Writes X, Y and Z into the 24-byte native XYZ.
	/// </summary>
	internal static void ConvertXYZToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj != null)
		{
			((double*)nativeObj)[0] = managedObj.X;
			((double*)nativeObj)[1] = managedObj.Y;
			((double*)nativeObj)[2] = managedObj.Z;
			return;
		}
		ThrowIfNullDisallowed(convParam, "APIXYZProxyTypeConverter", 46);
	}

	private static void ThrowIfNullDisallowed(ManagedProxyToNativeParameter convParam, string converter, int line)
	{
		if (convParam == null || convParam.Option != ManagedProxyToNativeOption.DisallowNull)
			return;
		throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\UtilityAPI\\inc\\" + converter + ".h", line, converter + "::ManagedToNative"), convParam.ArgName, convParam.ToString());
	}

	/// <summary>
	/// A new list holding the doubles of the native vector the handle points at, in order.
	/// </summary>
	internal static void cs_marshal_2_managed_array_implicit_double(DoubleListNative* nativeObj, ref IList<double> managedObj, _api_proxytype_tag_arr tag)
	{
		var list = new List<double>();
		StdCompat.DoubleIterator it, end;
		IteratorInitFromDoubleRange(nativeObj, &it);
		*(byte**)&end = (*(NativeVector**)nativeObj)->Last;
		for (; !IteratorEqualsDouble(&it, &end); IteratorAdvanceDouble(&it))
			list.Add(*IteratorDereferenceDouble(&it));
		managedObj = list;
	}

	/// <summary>
	/// Points the handle at a new native vector holding the list's doubles in order; an empty list
	/// gives an empty vector.
	/// </summary>
	internal static void cs_marshal_2_native_array_implicit_double(ref IList<double> managedObj, DoubleListNative* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
	{
		NativeVector* vector = NativeVector.Create(sizeof(double), (ulong)managedObj.Count);
		var element = (double*)vector->First;
		foreach (double value in managedObj)
			*element++ = value;
		*(NativeVector**)nativeObj = vector;
	}

	/// <summary>
	/// Points h at an independent copy of the vector other points at.
	/// </summary>
	internal static void CopyDoubleList(DoubleListNative* h, DoubleListNative* other)
	{
		*(NativeVector**)h = NativeVector.Copy(*(NativeVector**)other, sizeof(double));
	}

	/// <summary>
	/// Gives a proxy that owns a copy of the native colour.
	/// </summary>
	internal static void CopyColorWithTransparencyFromNative(ColorWithTransparency* nativeObj, ref ColorWithTransparencyProxy managedObj)
	{
		managedObj = new ColorWithTransparencyProxy(CopyNativeValue(nativeObj), true);
	}
}
