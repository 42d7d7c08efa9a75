/*
 * Round-trips values between managed proxies and their native forms: strings, double lists, enums,
 * unsigned ints, colors, element ids, transforms and points. The last test checks how each
 * converter treats a null proxy under the three options. A null slot is left alone, set to null or
 * rejected with ArgumentNullExceptionProxy, depending on the option and the converter.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ValueConverterTests
{
	/// <summary>
	/// The parameter names come back as ParamName in thrown exceptions, which tells which option
	/// was in force.
	/// </summary>
	private static readonly ManagedProxyToNativeParameter Allow = new("allowed", ManagedProxyToNativeOption.AllowNull);
	private static readonly ManagedProxyToNativeParameter SendDefault = new("defaulted", ManagedProxyToNativeOption.SendDefault);
	private static readonly ManagedProxyToNativeParameter Disallow = new("required", ManagedProxyToNativeOption.DisallowNull);

	[Fact]
	public void StringAndDoubleListGoToNativeAndBack()
	{
		AString native = default;
		// A non-ASCII string and an empty string must both survive the trip; one AString is reused
		// for both and freed once after the loop.
		foreach (var text in new[] { "Grüße, 世界", "" })
		{
			string s = text, back = null;
			Module1.StringToNative(ref s, &native, Disallow);
			Module1.StringFromNative(&native, ref back);
			Assert.Equal(text, back);
		}
		Module1.FreeAString(&native);

		IList<double> list = new List<double> { 1.5, -2, 3e10 }, empty = new List<double>(), back1 = null, back2 = null;
		DoubleListNative h, copy, none;
		// Both targets are reset before any conversion writes into them.
		Module1.ResetNativeDoubleList(&h);
		Module1.ResetNativeDoubleList(&none);
		Module1.DoubleListToNative(ref list, &h, Disallow);
		// The copy is independent: 99 written into h's first element shows up in back1 but not in
		// back2.
		Module1.ResetAndCopyDoubleList(&copy, &h);
		((double*)(*(NativeVector**)&h)->First)[0] = 99;
		Module1.DoubleListFromNative(&h, ref back1);
		Module1.DoubleListFromNative(&copy, ref back2);
		Assert.Equal(new[] { 99, -2, 3e10 }, back1);
		Assert.Equal(list, back2);
		// An empty list still produces a vector, with a count of zero.
		Module1.DoubleListToNative(ref empty, &none, Disallow);
		Assert.Equal(0UL, (*(NativeVector**)&none)->Count(sizeof(double)));
		// Each vector is destroyed separately, since the copy does not share storage with h.
		foreach (nint vector in new[] { *(nint*)&h, *(nint*)&copy, *(nint*)&none })
			NativeVector.Destroy((NativeVector*)vector);
	}

	[Fact]
	public void EnumsAndNumbersKeepTheirValueBothWays()
	{
		int n = 0;
		var quality = RenderingQualityProxy.Custom;
		// The native value must be 16 and must convert back to Custom; ExteriorSun checks the same
		// way with 21.
		Module1.RenderingQualityToNative(ref quality, (RenderingQuality.Enum*)&n, null);
		Assert.Equal(16, n);
		quality = 0;
		Module1.RenderingQualityFromNative((RenderingQuality.Enum*)&n, ref quality);
		Assert.Equal(RenderingQualityProxy.Custom, quality);

		var lighting = LightingSourceProxy.ExteriorSun;
		Module1.LightingSourceToNative(ref lighting, (Lighting.Enum*)&n, null);
		Assert.Equal(21, n);
		lighting = 0;
		Module1.LightingSourceFromNative((Lighting.Enum*)&n, ref lighting);
		Assert.Equal(LightingSourceProxy.ExteriorSun, lighting);

		n = 512;
		ViewDisplayBackgroundTypeProxy type = 0;
		// Native 512 must read back as SunAndClouds.
		Module1.ViewDisplayBackgroundTypeFromNative((ViewDisplayBackgroundType.Enum*)&n, ref type);
		Assert.Equal(ViewDisplayBackgroundTypeProxy.SunAndClouds, type);

		// 0xFFFFFFFF stored in int storage reads -1 and round-trips back to 4294967295 unchanged.
		uint u = 0xFFFFFFFF;
		Module1.UIntToNative(ref u, (uint*)&n, null, default);
		Assert.Equal(-1, n);
		u = 0;
		Module1.UIntFromNative((uint*)&n, ref u, default);
		Assert.Equal(4294967295u, u);

		ColorProxy color = null;
		// The packed round trip keeps the alpha byte 0x80 along with the colour bytes.
		Module1.ConvertColorToNative(new ColorProxy(0x80FF1020), (uint*)&n, Disallow);
		Module1.ColorFromNative((uint*)&n, ref color, default);
		Assert.Equal(0x80FF1020u, color.getAColor());

		// The native struct read as an int gives 0x04030201, with Red in the lowest byte and
		// Transparency in the highest.
		var channels = new ColorWithTransparency { Red = 1, Green = 2, Blue = 3, Transparency = 4 };
		ColorWithTransparencyProxy copied = null;
		Module1.ConvertColorWithTransparencyFromNative(&channels, ref copied);
		Assert.Equal(0x04030201, *(int*)copied.getNativeObjectAsColorWithTransparency());
		copied.Dispose();

		// 1 << 40 needs more than 32 bits, so the round trip shows 64-bit ids survive intact.
		var id = new ElementId { Value = 1L << 40 };
		ElementIdProxy idProxy = null;
		ElementId written = default;
		Module1.ConvertElementIdFromNative(&id, ref idProxy);
		Module1.ElementIdToNative(ref idProxy, &written, Disallow);
		Assert.Equal(id.Value, written.Value);
	}

	[Fact]
	public void NullProxiesFollowTheConverterRules()
	{
		Trf trf = default;
		Trf* slot = null;
		Trf** pSlot = &slot;
		// With Disallow, a non-null proxy stores its own native pointer in the slot. A null proxy
		// with no options leaves the slot as it was, Allow sets it to null, and SendDefault
		// throws.
		Module1.ConvertTransformToNative(new TransformProxy(&trf, false), pSlot, Disallow);
		Assert.True(slot == &trf);
		Module1.ConvertTransformToNative(null, pSlot, null);
		Assert.True(slot == &trf);
		Module1.ConvertTransformToNative(null, pSlot, Allow);
		Assert.True(slot == null);
		Assert.Equal("defaulted", Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertTransformToNative(null, pSlot, SendDefault)).ParamName);

		using var cwt = new ColorWithTransparencyProxy(1, 2, 3, 4);
		ColorWithTransparency* cSlot = cwt.getNativeObjectAsColorWithTransparency();
		ColorWithTransparency** pCSlot = &cSlot;
		// For this converter the options act the other way round: SendDefault nulls the slot and
		// Allow throws.
		Module1.ConvertColorWithTransparencyToNative(null, pCSlot, SendDefault);
		Assert.True(cSlot == null);
		Assert.Equal("allowed", Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertColorWithTransparencyToNative(null, pCSlot, Allow)).ParamName);

		uint packed = 7;
		// A null colour with SendDefault or with no options leaves the packed value at 7.
		Module1.ConvertColorToNative(null, &packed, SendDefault);
		Module1.ConvertColorToNative(null, &packed, null);
		Assert.Equal(7u, packed);

		XYZUtils.XYZ xyz;
		UVUtils.UV uv;
		double* x = (double*)&xyz, v = (double*)&uv;
		var point = new XYZProxy(1, 2, 3);
		Module1.ConvertXYZRefToNative(ref point, &xyz, Disallow);
		Module1.MarshalUvToNative(new UVProxy(4, 5), &uv, Disallow, default);
		// A null XYZ under Allow and a null UV under SendDefault leave the earlier values in
		// place, so 1 to 5 are still read back.
		Module1.XyzToNative(null, &xyz, Allow, default);
		UVProxy noUv = null;
		Module1.UvToNative(ref noUv, &uv, SendDefault);
		Assert.Equal(new[] { 1.0, 2, 3, 4, 5 }, new[] { x[0], x[1], x[2], v[0], v[1] });
		// Disallow rejects a null XYZ with the parameter name "required".
		Assert.Equal("required", Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.XyzToNative(null, (XYZUtils.XYZ*)x, Disallow, default)).ParamName);
	}
}
