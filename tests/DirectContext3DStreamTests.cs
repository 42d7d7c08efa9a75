/*
 * Checks who frees DirectContext3D streams and their buffers. A proxy built from a handle's
 * pointer points at the same stream but does not own it. The handle functions Set, Take, Dispose
 * and Release decide when the stream and its NativeVector buffer are freed and when the handle is
 * zeroed. A native clip-plane list must come back as proxies over separate copies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB.DirectContext3D;
using Xunit;

public unsafe class DirectContext3DStreamTests
{
	[Fact]
	public void LineStreamInHandleComesBackAsProxyOverItAndIsReleasedThroughTheHandle()
	{
		var stream = (DirectContext3DIndexStreamLine*)Module1.@new(24);
		// The buffer holds 2 elements of 16 bytes; it is kept here so the test can check it is
		// freed together with the stream.
		NativeVector* buffer = stream->Base.Buffer = NativeVector.Create(16, 2);
		IndexStreamLineHandle handle;
		Module1.SetIndexStreamLineHandle(&handle, stream);
		IndexStreamLineProxy proxy = null;
		Module1.ConvertIndexStreamLineFromNative(*(DirectContext3DIndexStreamLine**)&handle, ref proxy);

		// Reads the private pointer from the generic base through reflection, to show the proxy
		// wraps the stream itself and not a copy.
		var field = typeof(NativeObjectProxy<DirectContext3DIndexStream>).GetField("m_pNativeObject", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True(Pointer.Unbox(field.GetValue(proxy)) == stream);
		proxy.Dispose();
		// Disposing the proxy freed nothing, so the handle still owns both blocks.
		Assert.True(NativeHeap.IsAllocated(stream) && NativeHeap.IsAllocated(buffer));

		Module1.DisposeIndexStreamLine(&handle);
		Assert.False(NativeHeap.IsAllocated(stream));
		Assert.False(NativeHeap.IsAllocated(buffer));
		Assert.Equal(0L, *(long*)&handle);
	}

	[Fact]
	public void HandleTakeSetAndReleaseRules()
	{
		VertexStreamPositionColoredHandle handle;
		// Setting null and then disposing an empty handle must not fail, and the handle stays
		// zero.
		Module1.SetVertexStreamPositionColoredHandle(&handle, null);
		Module1.DisposeVertexStreamPositionColored(&handle);
		Assert.Equal(0L, *(long*)&handle);

		var stream = (DirectContext3DVertexStreamPositionColored*)Module1.@new(24);
		NativeVector* buffer = stream->Base.Buffer = NativeVector.Create(40, 3);
		Module1.SetVertexStreamPositionColoredHandle(&handle, stream);
		// Take hands the stream back and clears the handle, so the caller now has to release it.
		Assert.True(Module1.TakeVertexStreamPositionColored(&handle) == stream);
		Assert.Equal(0L, *(long*)&handle);

		// Release with flags 0 frees only the buffer; flags 1 then frees the stream itself.
		Module1.ReleaseVertexStreamPositionColored(stream, 0);
		Assert.False(NativeHeap.IsAllocated(buffer));
		Assert.True(NativeHeap.IsAllocated(stream));
		Module1.ReleaseVertexStreamPositionColored(stream, 1);
		Assert.False(NativeHeap.IsAllocated(stream));
	}

	[Fact]
	public void NativeListOfTwoClipPlanesGivesProxiesOverCopiesInOrder()
	{
		NativeVector* vector = NativeVector.Create(48, 2);
		var planes = (ClipPlane*)vector->First;
		for (int i = 0; i < 3; i++)
		{
			// Makes the two planes differ: plane 0 has origin (1, 2, 3) and plane 1 has normal
			// (-1, -2, -3).
			planes[0].Origin[i] = i + 1;
			planes[1].Normal[i] = -i - 1;
		}
		ClipPlaneListNative handle;
		*(NativeVector**)&handle = vector;
		IList<ClipPlaneProxy> list = null;
		Module1.ClipPlaneListFromNative(&handle, ref list);

		Assert.Equal(2, list.Count);
		for (int i = 0; i < 2; i++)
		{
			ClipPlane* copy = null;
			Module1.ConvertClipPlaneToNative(list[i], &copy, null);
			// Converting a proxy back gives a new block, not the vector's slot, yet all 48 bytes
			// are equal.
			Assert.True(copy != planes + i);
			Assert.True(new ReadOnlySpan<byte>(copy, 48).SequenceEqual(new ReadOnlySpan<byte>(planes + i, 48)));
			list[i].Dispose();
			// Disposing the proxy frees the copy it made.
			Assert.False(NativeHeap.IsAllocated(copy));
		}
		NativeVector.Destroy(vector);
	}
}
