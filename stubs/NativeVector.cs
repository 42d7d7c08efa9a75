// Stand-in for the native vector (std::vector) in which the module hands ranges of elements: a
// 24-byte block with the address of the first element, of one past the last, and of the end of
// the storage. Handles such as DoubleListNative or IndexTriangleVector hold the address of this
// block; zero means no vector.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct NativeVector
{
	internal byte* First;
	internal byte* Last;
	internal byte* End;

	/// <summary>
	/// A new vector of count elements of elementSize bytes each, zero-filled.
	/// </summary>
	internal static NativeVector* Create(ulong elementSize, ulong count)
	{
		var vector = (NativeVector*)Module1.@new((ulong)sizeof(NativeVector));
		ulong bytes = elementSize * count;
		vector->First = bytes == 0 ? null : (byte*)Module1.@new(bytes);
		if (bytes != 0)
			NativeMemory.Clear(vector->First, (nuint)bytes);
		vector->Last = vector->First + bytes;
		vector->End = vector->Last;
		return vector;
	}

	/// <summary>
	/// A new vector holding a copy of the other's elements.
	/// </summary>
	internal static NativeVector* Copy(NativeVector* other, ulong elementSize)
	{
		NativeVector* vector = Create(elementSize, other->Count(elementSize));
		Buffer.MemoryCopy(other->First, vector->First, (long)(vector->Last - vector->First), other->Last - other->First);
		return vector;
	}

	/// <summary>
	/// Frees the storage and the vector block; the elements themselves are the caller's.
	/// </summary>
	internal static void Destroy(NativeVector* vector)
	{
		Module1.delete(vector->First, (ulong)(vector->End - vector->First));
		Module1.delete(vector, (ulong)sizeof(NativeVector));
	}

	internal ulong Count(ulong elementSize)
	{
		return (ulong)(Last - First) / elementSize;
	}
}

internal unsafe partial class Module1
{
	/// <summary>
	/// The address of the first element of the native range at the given address.
	/// </summary>
	internal static long NativeRange_First(long range) { return (long)((NativeVector*)range)->First; }
}
