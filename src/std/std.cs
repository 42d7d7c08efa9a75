/*
 * Declares native C++ standard library types as opaque value types whose StructLayout Size matches
 * the native object, so managed code can hold them by value. Each struct names one private field
 * of 1, 4 or 8 bytes and leaves any remaining width to Size. Nested types such as _Bxty describe
 * parts of an enclosing type without adding to its layout. The last declaration, memory_order, is
 * an ordinary enum with one member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct LocaleBlock
	{
		/// <summary>
		/// 16 bytes, two 8-byte words, of which only the first is named.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct AllocatorPointerPair
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct TypeInfoHandle
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Asan_aligned_pointers
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct SmallStatusCode
	{
		/// <summary>
		/// Four bytes, one int, filling the struct exactly.
		/// </summary>
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct SmallFlagWord
	{
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct SmallCounter
	{
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct RefCountBlock
	{
		/// <summary>
		/// 8 bytes, one long, filling the struct exactly.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct SizeTokenBlock
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ControlBlockHandle
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct SmallIndexValue
	{
		/// <summary>
		/// A single int filling all 4 bytes.
		/// </summary>
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct WordRecord
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct SmallLengthValue
	{
		private int value;
	}

	/// <summary>
	/// Empty native classes (allocators, empty bases, tag types) take one byte, as in C++.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct DeleterBase
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct EmptyDeleterPair
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct FirstEmptyBase
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct SecondEmptyBase
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ThirdEmptyBase
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct NarrowCharAllocator
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct WideCharAllocator
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Container_base0
	{
		/// <summary>
		/// Another one-byte empty class, under the rule stated at DeleterBase.
		/// </summary>
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Fake_allocator
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Fake_proxy_ptr_impl
	{
		/// <summary>
		/// One byte, as for the other empty tag and base types here.
		/// </summary>
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _One_then_variadic_args_t
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Zero_then_variadic_args_t
	{
		private byte value;
	}

	/// <summary>
	/// A native string is 32 bytes: a 16-byte buffer or pointer, then its size and capacity.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NarrowStringPair
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NarrowStringStorage
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NarrowStringValue
	{
		/// <summary>
		/// Same 32-byte layout as NarrowStringPair; the named long opens the 16-byte area that
		/// _Bxty below describes.
		/// </summary>
		private long value;

		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty
		{
			/// <summary>
			/// The 16-byte buffer-or-pointer area that opens the 32-byte string; size and capacity
			/// follow it in the enclosing struct.
			/// </summary>
			private long value;
		}
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct WideStringPair
	{
		/// <summary>
		/// Same 32 bytes as the narrow string types, with the same split.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct WideStringStorage
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct WideStringValue
	{
		private long value;

		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty
		{
			/// <summary>
			/// The 16-byte buffer-or-pointer area of the wide string.
			/// </summary>
			private long value;
		}
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeValue
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NodeBlock
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct OnDetachedFieldDeleter
	{
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OnDetachedFieldOwner
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OnDetachedFieldPair
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OnDetachedFieldPtr
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Iterator_base12
	{
		/// <summary>
		/// 16 bytes, two words, only the first named.
		/// </summary>
		private long value;
	}

	/// <summary>
	/// The shared state of a stop token; its first 4 bytes count the tokens that hold it.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Stop_state
	{
		/// <summary>
		/// Declared as an int, so only 4 of the 16 bytes are named; the other 12 come from Size
		/// alone.
		/// </summary>
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct exception_ptr
	{
		/// <summary>
		/// 16 bytes; only the first of its two 8-byte words is named.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct stop_token
	{
		private long value;
	}

	internal enum memory_order
	{
		/// <summary>
		/// The only member, so it is 0 and also the default value of memory_order.
		/// </summary>
		memory_order_relaxed
	}
}
