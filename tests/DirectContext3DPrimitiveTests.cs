/*
 * Checks the DirectContext3D primitive converters. The list converters fill native vectors with
 * one pointer per proxy, in list order. The primitives stay owned by their proxies, which free
 * them once no matter how often they are disposed. The single-item converter follows its own rules
 * for a null proxy, and the Delete functions free memory only when bit zero of the flags is set.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.DirectContext3D;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class DirectContext3DPrimitiveTests
{
	[Fact]
	public void ColoredVerticesAndTriangleGoToNativeVectorsInOrder()
	{
		var vertices = new List<VertexPositionColoredProxy>();
		// Gives each vertex values taken from i: for i = 2 the position is (2, 2.5, -2) and the
		// colour is 12, 20, 30, 40.
		for (int i = 0; i < 3; i++)
			vertices.Add(new VertexPositionColoredProxy(new XYZProxy(i, i + 0.5, -i), new ColorWithTransparencyProxy((uint)(10 + i), 20, 30, 40)));
		IList<VertexPositionColoredProxy> vertexList = vertices;
		IList<IndexTriangleProxy> triangles = new List<IndexTriangleProxy> { new IndexTriangleProxy(2, 0, 1) };
		VertexPositionColoredVector vh;
		IndexTriangleVector th;
		Module1.InitVertexPositionColoredVector(&vh);
		Module1.InitIndexTriangleVector(&th);
		// A null parameter is accepted for non-null lists.
		Module1.ConvertVertexPositionColoredListToNative(ref vertexList, &vh, null);
		Module1.ConvertIndexTriangleListToNative(ref triangles, &th, null);

		NativeVector* vv = *(NativeVector**)&vh, tv = *(NativeVector**)&th;
		// Count takes the element size, 8 here because each slot is a pointer, not a vertex.
		Assert.Equal(3UL, vv->Count(8));
		var natives = (DirectContext3DVertexPositionColored**)vv->First;
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(new[] { i, i + 0.5, -i }, new[] { natives[i]->Position[0], natives[i]->Position[1], natives[i]->Position[2] });
			Assert.Equal(new byte[] { (byte)(10 + i), 20, 30, 40 }, new[] { natives[i]->Color.Red, natives[i]->Color.Green, natives[i]->Color.Blue, natives[i]->Color.Transparency });
		}
		Assert.Equal(1UL, tv->Count(8));
		var triangle = *(DirectContext3DIndexTriangle**)tv->First;
		// The triangle's indices keep the order the proxy was given, 2, 0, 1, with no sorting.
		Assert.Equal(new[] { 2, 0, 1 }, new[] { triangle->Index0, triangle->Index1, triangle->Index2 });

		// The proxies own the primitives: the first Dispose frees each once, a second does nothing.
		foreach (var vertex in vertices) { vertex.Dispose(); vertex.Dispose(); }
		triangles[0].Dispose();
		triangles[0].Dispose();
		// The pointers read before Dispose are used only to ask the heap whether they are still
		// allocated.
		for (int i = 0; i < 3; i++)
			Assert.False(NativeHeap.IsAllocated(natives[i]));
		Assert.False(NativeHeap.IsAllocated(triangle));
		// Destroying a vector frees only its slot storage; the primitives it pointed to were freed
		// through the proxies.
		NativeVector.Destroy(vv);
		NativeVector.Destroy(tv);
	}

	[Fact]
	public void NullProxyFollowsTheCameraNullRules()
	{
		// A sentinel address, only compared and never dereferenced.
		var marker = (DirectContext3DIndexLine*)0x40;
		DirectContext3DIndexLine* slot = marker;
		DirectContext3DIndexLine** slotAddress = &slot;
		Module1.ConvertIndexLineToNative(null, slotAddress, null);
		Assert.True(slot == marker);
		// For this converter AllowNull writes null; BackgroundSettings instead rejects AllowNull
		// and writes null for SendDefault.
		Module1.ConvertIndexLineToNative(null, slotAddress, new ManagedProxyToNativeParameter("line", ManagedProxyToNativeOption.AllowNull));
		Assert.True(slot == null);
		// DisallowNull and SendDefault both throw, and the exception carries the parameter's name.
		foreach (var option in new[] { ManagedProxyToNativeOption.DisallowNull, ManagedProxyToNativeOption.SendDefault })
		{
			var ex = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertIndexLineToNative(null, slotAddress, new ManagedProxyToNativeParameter("line", option)));
			Assert.Equal("line", ex.ParamName);
		}
	}

	[Fact]
	public void DeleteFreesTheBytesOnlyWithBitZero()
	{
		// The 16 bytes come straight from @new, so the flag effect is checked without any
		// constructor in the way.
		var point = (DirectContext3DIndexPoint*)Module1.@new(16);
		// The function returns its pointer whatever the flags; with flags 0 the memory stays
		// allocated.
		Assert.True(Module1.DeleteIndexPoint(point, 0) == point);
		Assert.True(NativeHeap.IsAllocated(point));
		Assert.True(Module1.DeleteIndexPoint(point, 1) == point);
		Assert.False(NativeHeap.IsAllocated(point));
	}
}
