/*
 * Checks how fill grids, line pattern segments and the Delete functions handle native memory.
 * Converting pointer vectors to proxies moves ownership: the proxies wrap the same grids and the
 * slots are set to null, and converting back hands over the same pointers. Segments are stored by
 * value and keep their type and length both ways. The Delete functions free memory only when bit
 * zero of the flags is set.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Xunit;

public unsafe class FillAndRenderingSettingsTests
{
	private static FillGrid* NewGrid(double angle)
	{
		// Allocated with @new so that the proxy's release can free it through the same heap.
		var grid = (FillGrid*)Module1.@new((ulong)sizeof(FillGrid));
		*grid = new FillGrid { Angle = angle, Offset = 0.25 };
		return grid;
	}

	[Fact]
	public void ANativeArrayOfTwoFillGridsGoesToProxiesAndBack()
	{
		FillGrid* first = NewGrid(0.5), second = NewGrid(1.5);
		// Each slot holds a FillGrid pointer, so the element size is the pointer size.
		NativeVector* vector = NativeVector.Create((ulong)sizeof(FillGrid*), 2);
		((FillGrid**)vector->First)[0] = first;
		((FillGrid**)vector->First)[1] = second;
		FillGridListNative list;
		*(NativeVector**)&list = vector;
		IList<FillGridProxy> grids = null;
		Module1.FillGridListFromNative(&list, ref grids);
		Assert.Equal(2, grids.Count);
		Assert.True(grids[0].getNativeObjectAsFillGrid() == first && grids[1].getNativeObjectAsFillGrid() == second);
		// The proxies took the grids over: the native slots are left empty.
		Assert.True(((FillGrid**)vector->First)[0] == null && ((FillGrid**)vector->First)[1] == null);

		FillGridArrayNative array;
		// The array handle is reset first, so that ToNative fills a fresh handle.
		Module1.ResetNativeFillGridList(&array);
		Module1.FillGridListToNative(ref grids, &array, new ManagedProxyToNativeParameter("grids", ManagedProxyToNativeOption.DisallowNull));
		NativeVector* back = *(NativeVector**)&array;
		Assert.Equal(2UL, back->Count((ulong)sizeof(FillGrid*)));
		// The same addresses come back, so the grids were handed over, not copied.
		Assert.True(((FillGrid**)back->First)[0] == first && ((FillGrid**)back->First)[1] == second);
		Assert.Equal(1.5, ((FillGrid**)back->First)[1]->Angle);

		foreach (FillGridProxy grid in grids)
			grid.Dispose();
		Assert.False(NativeHeap.IsAllocated(first) || NativeHeap.IsAllocated(second));
		// Only the two vectors' storage is left to free; the grids went with their proxies.
		NativeVector.Destroy(vector);
		NativeVector.Destroy(back);
	}

	[Fact]
	public void LinePatternSegmentsKeepTypeAndLengthBothWays()
	{
		// Segments are stored inline, so the element size is sizeof(LineSeg).
		NativeVector* vector = NativeVector.Create((ulong)sizeof(LineSeg), 2);
		((LineSeg*)vector->First)[0] = new LineSeg { Type = (LineSegType.Enum)LinePatternSegmentTypeProxy.Dash, Length = 0.5 };
		((LineSeg*)vector->First)[1] = new LineSeg { Type = (LineSegType.Enum)LinePatternSegmentTypeProxy.Dot, Length = 0.125 };
		LinePatternSegmentListNative list, back;
		*(NativeVector**)&list = vector;
		IList<LinePatternSegmentProxy> segments = null;
		Module1.LinePatternSegmentListFromNative(&list, ref segments);
		Module1.ResetNativeLinePatternSegmentList(&back);
		Module1.LinePatternSegmentListToNative(ref segments, &back, new ManagedProxyToNativeParameter("segments", ManagedProxyToNativeOption.DisallowNull));

		var result = (LineSeg*)(*(NativeVector**)&back)->First;
		Assert.Equal(2UL, (*(NativeVector**)&back)->Count((ulong)sizeof(LineSeg)));
		LinePatternSegmentTypeProxy type = default;
		Module1.LinePatternSegmentTypeFromNative(&result[1].Type, ref type);
		Assert.Equal((LinePatternSegmentTypeProxy.Dot, 0.125), (type, result[1].Length));
		// A direct cast gives the same type as LinePatternSegmentTypeFromNative for these values.
		Assert.Equal((LinePatternSegmentTypeProxy.Dash, 0.5), ((LinePatternSegmentTypeProxy)result[0].Type, result[0].Length));
		foreach (LinePatternSegmentProxy segment in segments)
			segment.Dispose();
		NativeVector.Destroy(vector);
		NativeVector.Destroy(*(NativeVector**)&back);
	}

	[Fact]
	public void AFillGridMovesFromAFilledHandleOnly()
	{
		FillGrid* grid = NewGrid(0.5);
		FillGridHandle handle;
		*(FillGrid**)&handle = grid;
		FillGridProxy proxy = null;
		// The proxy takes the grid, and the handle is left null.
		Module1.FillGridFromNative(&handle, ref proxy);
		Assert.True(Module1.IsNullHandle(&handle, null));
		Assert.True(proxy.getNativeObjectAsFillGrid() == grid);

		FillGridProxy fromEmpty = proxy;
		// An empty handle sets the reference to null even though it held a proxy before.
		Module1.ConvertFillGridFromNative(&handle, ref fromEmpty);
		Assert.Null(fromEmpty);
		Assert.True(Module1.IsNullHandle(&handle, null));

		proxy.Dispose();
		Assert.False(NativeHeap.IsAllocated(grid));
	}

	/// <summary>
	/// 0 and 4 have bit zero clear and keep the memory; 1 and 5 have it set and free the memory.
	/// </summary>
	[Theory]
	[InlineData(0u, false)]
	[InlineData(4u, false)]
	[InlineData(1u, true)]
	[InlineData(5u, true)]
	public void DeleteReleasesOnlyWithBitZeroThroughFreeOrSizedDelete(uint flags, bool released)
	{
		var grid = (FillGrid*)Module1.@new(48);
		var pattern = (FillPattern*)Module1.@new(48);
		var background = (ViewDisplayBackground*)Module1.@new(64);
		var line = (LinePattern*)Module1.@new(24);
		line->First = (LineSeg*)Module1.@new(32);
		// Two segments fill the 32-byte block, so First, Last and End describe one full array.
		line->Last = line->End = line->First + 2;
		LineSeg* segments = line->First;

		Module1.DeleteFillGrid(grid, flags);
		Module1.DeleteFillPattern(pattern, flags);
		Module1.DeleteViewDisplayBackground(background, flags);
		Module1.DeleteLinePattern(line, flags);

		Assert.False(NativeHeap.IsAllocated(segments)); // the line pattern is destroyed whatever the flags
		foreach (nint p in new[] { (nint)grid, (nint)pattern, (nint)background, (nint)line })
		{
			Assert.Equal(released, !NativeHeap.IsAllocated((void*)p));
			if (!released)
				Module1.delete((void*)p);
		}
	}
}
