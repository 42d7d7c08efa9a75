/*
 * Opaque native value types for the crs namespace, each sized by StructLayout to match its native
 * counterpart while naming just one field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace crs
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct HashCombiner
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct SourceLocation
	{
		/// <summary>
		/// 24 bytes, three 8-byte words, with only the first named.
		/// </summary>
		private long value;
	}

	/// <summary>
	/// Its first 8 bytes point at the container's node block.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ContainerProxy
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NodeAllocator
	{
		/// <summary>
		/// One byte, the size C++ gives an empty class.
		/// </summary>
		private byte value;
	}
}
