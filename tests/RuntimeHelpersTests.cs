/*
 * Checks runtime helper shims: paired char-buffer allocation, Win32-to-HRESULT mapping, exception
 * translation and the overflow guard on char counts. Also covers critical sections that block
 * other threads, BSTR copying, handle moves, shared stop-token state, the exit list and size
 * alignment.
 */
using System;
using System.Threading;
using Xunit;

public unsafe class RuntimeHelpersTests
{
	/// <summary>
	/// A capacity of 15 must give an ordinary block and 2047 an aligned one; the requested capacity
	/// comes back unchanged in both cases.
	/// </summary>
	[Theory]
	[InlineData(15ul, false)]
	[InlineData(2047ul, true)]
	public void CharBufferIsAllocatedAndFreedThroughTheAllocatorPair(ulong capacity, bool aligned)
	{
		ulong requested = capacity;
		char* buffer = Module1.AllocateCharBuffer(null, &requested);
		Assert.Equal(capacity, requested);
		Assert.Equal(aligned, NativeHeap.IsAlignedBlock(buffer));
		// Writing at index capacity shows the buffer holds capacity + 1 chars, one more than
		// requested.
		buffer[capacity] = 'x';

		Module1.DeallocateCharBuffer(null, buffer, capacity);

		Assert.False(NativeHeap.IsAllocated(buffer));
	}

	[Fact]
	public void Win32CodesMapToHresultsAndFailuresToExceptions()
	{
		// The Win32 code lands in the low word under facility 7 with the failure bit set, so 5
		// becomes 0x80070005; 0 stays 0.
		Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
		Assert.Equal(unchecked((int)0x8007000E), Module1.HRESULT_FROM_WIN32(14));
		Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
		// The out-of-memory HRESULT becomes CMemoryException; other failures become COleException
		// carrying the original HRESULT.
		Assert.Throws<CMemoryException>(() => Module1.ThrowIfFailed(unchecked((int)0x8007000E)));
		var ole = Assert.Throws<COleException>(() => Module1.ThrowIfFailed(unchecked((int)0x80004005)));
		Assert.Equal(unchecked((int)0x80004005), ole.HResult);
	}

	[Fact]
	public void CharCountPastLongMaxThrowsBeforeDoubling()
	{
		// long.MaxValue chars would overflow when doubled to a byte count, so the request is
		// rejected before any allocation; 1 << 63 is rejected the same way.
		ulong capacity = long.MaxValue;
		Assert.Throws<BadArrayNewLengthException>(() => { ulong c = capacity; Module1.AllocateCharBuffer(null, &c); });
		Assert.Throws<BadArrayNewLengthException>(() => Module1.ComputeCharByteCount(1ul << 63));
	}

	[Fact]
	public void CriticalBlockMakesAnotherThreadWaitUntilLeft()
	{
		// Allocated with @new(40) and later freed with delete(section, 40), so both calls must use
		// the same size.
		var section = (ATL.CComCriticalSection*)Module1.@new(40);
		Assert.Equal(0, Module1.InitializeCriticalSectionChecked(section));
		DiscardedObjectsHospice.CriticalBlock held;
		Module1.EnterCriticalBlock(&held, (_RTL_CRITICAL_SECTION*)section);
		var entered = new ManualResetEventSlim();
		var other = new Thread(() =>
		{
			DiscardedObjectsHospice.CriticalBlock block;
			Module1.EnterCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)section);
			entered.Set();
			Module1.LeaveCriticalBlock(&block);
		});
		other.Start();

		// While the main thread holds the block, the other thread cannot enter within 200 ms;
		// after the leave it must enter within 5 s.
		Assert.False(entered.Wait(200));
		Module1.LeaveCriticalBlock(&held);
		Assert.True(entered.Wait(5000));
		other.Join();
		Module1.DeleteCriticalSectionHandle(section);

		// Forces the next initialization to fail with Win32 code 8, which comes back as
		// 0x80070008.
		Module1.FailNextCriticalSectionInitialization(8);
		Assert.Equal(unchecked((int)0x80070008), Module1.InitializeCriticalSectionChecked(section));
		Module1.delete(section, 40);
	}

	[Fact]
	public void BstrCopyKeepsEveryByteAndANullStaysNull()
	{
		// A default BSTR counts as empty, and copying it yields null rather than an allocated
		// empty string.
		ATL.CComBSTR bstr = default;
		Assert.True(Module1.IsBstrEmpty(&bstr));
		Assert.True(Module1.CopyBstr(&bstr) == null);

		byte* bytes = stackalloc byte[] { 0x41, 0, 0x42, 0, 0x43 };
		*(char**)&bstr = Module1.SysAllocStringByteLen((long)bytes, 5);
		// The five-byte source has an odd length and embedded zeros; the copy is a separate
		// allocation that keeps all five bytes.
		char* copy = Module1.CopyBstr(&bstr);
		Assert.False(Module1.IsBstrEmpty(&bstr));
		Assert.True(copy != *(char**)&bstr);
		Assert.Equal(5u, Module1.SysStringByteLen((ulong)copy));
		Assert.Equal(new ReadOnlySpan<byte>(bytes, 5).ToArray(), new ReadOnlySpan<byte>(copy, 5).ToArray());
	}

	[Fact]
	public void OwnershipMovesAndSharedStateIsCounted()
	{
		ATL.CHandle source, target;
		Module1.SetHandle(&source, (void*)0x1234);
		// Moving nulls the source, and detaching returns the value and nulls the target, so
		// exactly one holder owns 0x1234 at a time.
		Module1.MoveHandleFrom(&target, &source);
		Assert.True(*(void**)&source == null);
		Assert.True(Module1.DetachHandle(&target) == (void*)0x1234 && *(void**)&target == null);

		std._Stop_state state = default;
		std.stop_token first, second;
		*(std._Stop_state**)&first = &state;
		// The copy shares the same state pointer and raises its count from 0 to 1.
		Module1.CopyStopToken(&second, &first);
		Assert.True(*(std._Stop_state**)&second == &state);
		Assert.Equal(1, *(int*)&state);

		// The registered handler runs from the exit list and releases the class factories.
		Module1.RegisterExitHandler();
		Module1.RunExitList();
		Assert.True(Module1.ClassFactoriesReleased);
		// 13 rounded up to a multiple of 8 is 16.
		Assert.Equal(16, Module1.AlignSize(13, 8));
	}
}
