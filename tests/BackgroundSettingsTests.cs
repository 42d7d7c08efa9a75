/*
 * Checks how background settings move between native handles and proxies. NewSettings allocates a
 * record sized for its kind. The FromNative converters must pick the proxy type from Kind and take
 * the pointer over. The ToNative converter must hand back the same pointer, and only an owning
 * proxy may free it, once. The null-proxy cases pin the rules of each ManagedProxyToNativeOption
 * for this converter.
 */
using System;
using System.Reflection;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class BackgroundSettingsTests
{
	/// <summary>
	/// Allocates the size of the subtype the kind names, so a proxy of that kind can use all of its
	/// fields; Base and any other kind get the base size.
	/// </summary>
	private static BackgroundSettings* NewSettings(BackgroundSettingsKind kind)
	{
		int size = kind switch
		{
			BackgroundSettingsKind.Color => sizeof(ColorBackgroundSettings),
			BackgroundSettingsKind.Gradient => sizeof(GradientBackgroundSettings),
			BackgroundSettingsKind.Image => sizeof(ImageBackgroundSettings),
			BackgroundSettingsKind.Sky => sizeof(SkyBackgroundSettings),
			_ => sizeof(BackgroundSettings)
		};
		var settings = (BackgroundSettings*)Module1.@new((ulong)size);
		// The converter reads Kind to choose the proxy class, so this is the only field set here.
		settings->Kind = kind;
		return settings;
	}

	[Theory]
	[InlineData((int)BackgroundSettingsKind.Sky, typeof(SkyBackgroundSettingsProxy))]
	[InlineData((int)BackgroundSettingsKind.Color, typeof(ColorBackgroundSettingsProxy))]
	[InlineData((int)BackgroundSettingsKind.Gradient, typeof(GradientBackgroundSettingsProxy))]
	[InlineData((int)BackgroundSettingsKind.Image, typeof(ImageBackgroundSettingsProxy))]
	[InlineData((int)BackgroundSettingsKind.Base, typeof(BackgroundSettingsProxy))]
	public void SettingsInAHandleComeBackAsTheirKindAndGoBackAsTheSamePointer(int kind, Type proxyType)
	{
		BackgroundSettings* settings = NewSettings((BackgroundSettingsKind)kind);
		BackgroundSettingsHandle handle;
		*(BackgroundSettings**)&handle = settings;
		BackgroundSettingsProxy proxy = null;
		Module1.BackgroundSettingsFromNative(&handle, ref proxy);
		Assert.IsType(proxyType, proxy);
		Assert.True(Module1.IsNativePointerNull(&handle, null)); // the proxy took the settings over

		BackgroundSettings* back = null;
		// DisallowNull is fine here because the proxy is not null; the converter writes the
		// proxy's own pointer into back.
		Module1.BackgroundSettingsToNative(ref proxy, &back, new ManagedProxyToNativeParameter("settings", ManagedProxyToNativeOption.DisallowNull));
		Assert.True(back == settings);
		proxy.Dispose();
		// The proxy took the settings over from the handle, so disposing it frees them.
		Assert.False(NativeHeap.IsAllocated(settings));
	}

	[Fact]
	public void AnEmptyHandleGivesNull()
	{
		BackgroundSettingsHandle handle = default;
		// The proxy starts out non-null so that the assertion shows the converter writes null for
		// an empty handle rather than leaving the value alone.
		BackgroundSettingsProxy proxy = new SkyBackgroundSettingsProxy(null);
		Module1.BackgroundSettingsFromNative(&handle, ref proxy);
		Assert.Null(proxy);
		proxy = new SkyBackgroundSettingsProxy(null);
		Module1.MarshalBackgroundSettingsFromNative(&handle, ref proxy, default);
		Assert.Null(proxy);
	}

	[Fact]
	public void AnOwnedProxyFreesItsSettingsOnceAndOneNotOwnedLeavesThem()
	{
		BackgroundSettings* settings = NewSettings(BackgroundSettingsKind.Gradient);
		// With owned false, Dispose must leave the settings allocated, so the same block can be
		// handed to an owning proxy next.
		var notOwned = (GradientBackgroundSettingsProxy)Module1.GradientBackgroundSettingsProxy_GradientBackgroundSettings_Creator((GradientBackgroundSettings*)settings, false);
		notOwned.Dispose();
		Assert.True(NativeHeap.IsAllocated(settings));

		var owned = (GradientBackgroundSettingsProxy)Module1.GradientBackgroundSettingsProxy_GradientBackgroundSettings_Creator((GradientBackgroundSettings*)settings, true);
		Assert.True(owned.getNativeObjectAsBackgroundSettings() == settings);
		owned.Dispose();
		Assert.False(NativeHeap.IsAllocated(settings));
		// What the finalizer would run: a second release would throw from the heap.
		typeof(GradientBackgroundSettingsProxy).GetMethod("Dispose", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owned, new object[] { false });
	}

	[Fact]
	public void ANullProxyFollowsTheNullRules()
	{
		// A non-null value used only as a sentinel: it is compared afterwards and never
		// dereferenced.
		var slot = (BackgroundSettings*)0x1234;
		// With no parameter at all, a null proxy writes nothing, so the sentinel stays.
		Module1.ConvertBackgroundSettingsToNative(null, &slot, null);
		Assert.True(slot == (BackgroundSettings*)0x1234);
		// SendDefault writes null into the slot for a null proxy.
		Module1.ConvertBackgroundSettingsToNative(null, &slot, new ManagedProxyToNativeParameter("settings", ManagedProxyToNativeOption.SendDefault));
		Assert.True(slot == null);
		// Unlike the other pointer converters, AllowNull is rejected here too.
		var error = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertBackgroundSettingsToNative(null, (BackgroundSettings**)0, new ManagedProxyToNativeParameter("settings", ManagedProxyToNativeOption.AllowNull)));
		Assert.Equal("settings", error.ParamName);
	}
}
