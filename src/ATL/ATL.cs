using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	/// <summary>
	/// Size pins this struct at 24 bytes even though it declares only one 8-byte field. The padding
	/// must stay so that native code sees the full layout.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CWin32Heap
	{
		private long value;
	}

	/// <summary>
	/// With explicit layout, the single field sits at offset 0 and fills all 8 bytes.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct ClassesAllowedInStream
	{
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
}
