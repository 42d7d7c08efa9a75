/*
 * Exercises ownership helpers on native memory: an iterator walking a double range, copied GC
 * handles, counted pattern-placer links and an overlapping block copy. Each test builds native
 * state by hand, often writing a raw pointer into a handle struct through a long cast. It then
 * calls Module1 helpers and checks pointers and counts.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// The native heap and the host stand-in's settings are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class NativeOwnershipTests
{
	[Fact]
	public void IteratorWalksARangeOfThreeDoubles()
	{
		// The vector is sized for three doubles; indices 0 to 2 are written directly through
		// First.
		NativeVector* range = NativeVector.Create(8, 3);
		((double*)range->First)[0] = 1.5; ((double*)range->First)[1] = 2.5; ((double*)range->First)[2] = 3.5;
		DoubleListNative handle;
		*(long*)&handle = (long)range;
		// The end iterator is set straight to range->Last, so the loop stops after the last
		// written element and never reads past it.
		StdCompat.DoubleIterator it, end;
		Module1.IteratorInitFromDoubleRange(&handle, &it);
		*(long*)&end = (long)range->Last;

		double sum = 0;
		int steps = 0;
		// Three steps add 1.5 + 2.5 + 3.5, giving the 7.5 asserted below.
		for (; !Module1.IteratorEqualsDouble(&it, &end); Module1.IteratorAdvanceDouble(&it), steps++)
			sum += *Module1.IteratorDereferenceDouble(&it);

		Assert.Equal(3, steps);
		Assert.Equal(7.5, sum);
		NativeVector.Destroy(range);
	}

	[Fact]
	public void AssignedGcHandleOutlivesTheFreedSource()
	{
		GcHandleHolder source, copy;
		Module1.AllocateGcHandle(&source, typeof(string));
		Module1.AssignGcHandle(&copy, &source);

		// Freeing the source zeroes only that holder; the copy holds its own handle, so the target
		// stays reachable until the copy is freed.
		Module1.FreeGcHandle(&source);

		Assert.Equal(0L, *(long*)&source);
		Assert.Same(typeof(string), GCHandle.FromIntPtr((IntPtr)(*(long*)&copy)).Target);
		Module1.FreeGcHandle(&copy);
	}

	[Fact]
	public void LinkHoldsAReferenceUntilClearedOrReleased()
	{
		PatternPlacer* placer = PatternPlacer.New();
		PatternPlacerLink link = default;

		// Setting a link takes a reference (count 1). Setting null or releasing the link drops it
		// again (count 0), so the placer can then be deleted.
		Module1.SetPatternPlacerLink(&link, placer);
		Assert.True(Module1.GetPatternPlacerFromLink(&link) == placer);
		Assert.Equal(1, placer->Base.Count);
		Module1.SetPatternPlacerLink(&link, null);
		Assert.True(Module1.GetPatternPlacerFromLink(&link) == null);
		Assert.Equal(0, placer->Base.Count);

		Module1.SetPatternPlacerLink(&link, placer);
		Module1.ReleaseProxyLink(&link);
		Assert.True(Module1.GetPatternPlacerFromLink(&link) == null);
		Assert.Equal(0, placer->Base.Count);
		Module1.DeletePatternPlacer(placer, 1);
	}

	[Fact]
	public void CopyMemoryBlockCopiesOverlappingRanges()
	{
		long* block = stackalloc long[] { 1, 2, 3, 4, 5 };
		// Four longs are copied one slot forward into an overlapping range; 1,1,2,3,4 shows each
		// source value is read before it is overwritten.
		Module1.CopyMemoryBlock(block + 1, block, 4, false);
		Assert.Equal(new long[] { 1, 1, 2, 3, 4 }, new ReadOnlySpan<long>(block, 5).ToArray());
	}
}
