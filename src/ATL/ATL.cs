/*
 * Declares native C++ types from ATL, plus a few global ones, as opaque value types. Managed code
 * can then embed, copy and pass them with the exact byte size the native side uses. Each struct
 * has one private field only to give it content. Its width comes from the StructLayout Size, not
 * from that field, and NativeCppClass marks it as an unmanaged native type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CWin32Heap
	{
		/// <summary>
		/// Only the first 8 of the 24 bytes are named; the other 16 exist only through Size, so no
		/// code here can read them.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct ClassesAllowedInStream
	{
		/// <summary>
		/// Explicit layout pins the long at offset 0, and with Size 8 it fills the whole struct.
		/// </summary>
		[FieldOffset(0)]
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _ATL_OBJMAP_CACHE
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct _AtlAptCreateObjData
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct TaskState
	{
		private long value;
	}

	/// <summary>
	/// A native wide string: its first 8 bytes point at the characters.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct WideStringBase
	{
		private long value;
	}

	/// <summary>
	/// Holds one BSTR pointer.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CComBSTR
	{
		private long value;
	}

	/// <summary>
	/// Wraps one 40-byte critical section.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct CComCriticalSection
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CComVariant
	{
		/// <summary>
		/// Same 24 bytes as tagVARIANT further down.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CAtlStringMgr
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IAtlStringMgr
	{
		private long value;
	}

	/// <summary>
	/// The empty string's data block; its first slot points at the string manager.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct CNilStringData
	{
		/// <summary>
		/// Size 32 leaves 24 bytes after the named first slot for the rest of the data block.
		/// </summary>
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CFileTimeSpan
	{
		private long value;
	}

	/// <summary>
	/// Holds one native handle; zero means none.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CHandle
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CAtlReleaseManagedClassFactories
	{
		/// <summary>
		/// One byte gives this empty native class a nonzero size, as C++ requires.
		/// </summary>
		private byte value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct CDumpContext
	{
		private long value;
	}
}

namespace ATL.ATLImplementationDetails
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CAtlStringMgrStaticInitializer
	{
		private byte value;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
	/// <summary>
	/// These 40 bytes match the size CComCriticalSection reserves for the section it wraps.
	/// </summary>
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ComInterfacePtr
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ClrPlacement
{
	private byte value;

	/// <summary>
	/// Nested one-byte type; it sits inside ClrPlacement but adds nothing to that struct's one-byte
	/// layout.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
		private byte value;
	}
}
