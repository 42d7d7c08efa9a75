/*
 * Checks the life of an ExternalGeometryId owned by its proxy: the string round trip, Dispose
 * clearing the pointer and freeing it once, and the finalizer path. On the finalizer path, whether
 * a ModelessHospice instance exists and whether RevitPlugin is exiting decide what happens to the
 * native object. The static settings are reset in finally so that later tests start clean.
 */
using Autodesk.Revit.Proxy.DB;
using UIFramework.EH;
using Xunit;

public unsafe class ExternalGeometryIdTests
{
	[Fact]
	public void CreateReadBackAndDisposeTwice()
	{
		// The non-ASCII letters check that the string comes back unchanged through the native
		// object.
		var proxy = new ExternalGeometryIdProxy("Zone-7 ÄÖ");
		ExternalGeometryId* id = proxy.getNativeObjectAsExternalGeometryId();
		Assert.Equal("Zone-7 ÄÖ", NativeMethods.ExternalGeometryId_GetString(id));
		// The dispose check throws while the object is still live.
		Assert.Throws<System.InvalidOperationException>(() => UnmanagedAllocationMonitor.__DoDisposeCheck(id));

		proxy.Dispose();
		Assert.True(proxy.getNativeObjectAsExternalGeometryId() == null);
		Assert.False(NativeHeap.IsAllocated(id));
		// The pointer is already null, so the second Dispose does nothing.
		proxy.Dispose(); // a second destroy would fail in the native heap
	}

	[Theory]
	[InlineData(true, false, "hospice")]
	[InlineData(false, true, "destroyed")]
	[InlineData(false, false, "kept")]
	public void FinalizerPathDependsOnHospiceAndExiting(bool hospiceExists, bool exiting, string expected)
	{
		var hospice = hospiceExists ? new ModelessHospice() : null;
		ModelessHospice.Instance = hospice;
		RevitPlugin.IsExiting = exiting;
		try
		{
			var proxy = new ExternalGeometryIdProxy("id");
			ExternalGeometryId* id = proxy.getNativeObjectAsExternalGeometryId();
			// false takes the finalizer branch: a hospice keeps the object, exiting alone destroys
			// it, and with neither the object is only left allocated.
			proxy.ReleaseUnmanagedResources(false);

			Assert.True(proxy.getNativeObjectAsExternalGeometryId() == null);
			Assert.Equal(expected != "destroyed", NativeHeap.IsAllocated(id));
			Assert.Equal(expected == "hospice", hospice != null && hospice.DiscardedObjects->Holds(id));
			if (expected != "destroyed")
				NativeMethods.ExternalGeometryId_Destroy(id);
		}
		finally
		{
			ModelessHospice.Instance = null;
			RevitPlugin.IsExiting = false;
		}
	}
}
