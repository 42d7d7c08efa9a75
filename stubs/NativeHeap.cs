// Stand-in for the C/C++ runtime heap of the native module: operator new and delete, sized delete
// and the aligned allocator. Memory comes from System.Runtime.InteropServices.NativeMemory. Every
// live block is recorded with its size and path, so freeing a block twice, freeing a pointer that
// was never allocated, a sized delete with another size, or freeing through the other path fails
// at once instead of corrupting memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
	/// <summary>
	/// Alignment of the blocks that take the aligned path.
	/// </summary>
	internal const ulong AlignedBlockAlignment = 32;

	private static readonly Dictionary<nint, (ulong Size, bool Aligned)> s_liveBlocks = new();

	internal static void* Allocate(ulong size, bool aligned)
	{
		void* block = aligned
			? NativeMemory.AlignedAlloc((nuint)Math.Max(size, 1), (nuint)AlignedBlockAlignment)
			: NativeMemory.Alloc((nuint)Math.Max(size, 1));
		lock (s_liveBlocks)
			s_liveBlocks.Add((nint)block, (size, aligned));
		return block;
	}

	/// <summary>
	/// Frees a live block. A size of ulong.MaxValue frees it whatever its size.
	/// </summary>
	internal static void Free(void* block, ulong size, bool aligned)
	{
		lock (s_liveBlocks)
		{
			if (!s_liveBlocks.TryGetValue((nint)block, out var info))
				throw new InvalidOperationException($"0x{(nint)block:X} is not a live native block.");
			if (info.Aligned != aligned || (size != ulong.MaxValue && size != info.Size))
				throw new InvalidOperationException($"0x{(nint)block:X} holds {info.Size} bytes{(info.Aligned ? " on the aligned path" : "")}; freed as {size} bytes{(aligned ? " on the aligned path" : "")}.");
			s_liveBlocks.Remove((nint)block);
		}
		if (aligned)
			NativeMemory.AlignedFree(block);
		else
			NativeMemory.Free(block);
	}

	/// <summary>
	/// True while the block is allocated and not yet freed.
	/// </summary>
	internal static bool IsAllocated(void* block)
	{
		lock (s_liveBlocks)
			return s_liveBlocks.ContainsKey((nint)block);
	}

	/// <summary>
	/// True while the block is allocated on the aligned path.
	/// </summary>
	internal static bool IsAlignedBlock(void* block)
	{
		lock (s_liveBlocks)
			return s_liveBlocks.TryGetValue((nint)block, out var info) && info.Aligned;
	}
}

internal unsafe partial class Module1
{
	internal static void* @new(ulong size) { return NativeHeap.Allocate(size, false); }

	internal static void delete(void* p)
	{
		if (p != null)
			NativeHeap.Free(p, ulong.MaxValue, false);
	}

	internal static void delete(void* p, ulong size)
	{
		if (p != null)
			NativeHeap.Free(p, size, false);
	}

	internal static void* AllocateAligned(ulong bytes) { return NativeHeap.Allocate(bytes, true); }

	/// <summary>
	/// Frees what AllocateRawBytes gave for the same count: 4096 bytes or more on the aligned path,
	/// fewer through sized delete.
	/// </summary>
	internal static void DeallocateBytes(void* p, ulong bytes)
	{
		if (bytes >= 4096)
			NativeHeap.Free(p, bytes, true);
		else
			delete(p, bytes);
	}
}
