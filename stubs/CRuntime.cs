// Stand-in for the C/C++ runtime, Win32, COM and ATL/MFC functions the module calls: critical
// sections (a GCHandle to a managed lock in the native section, so Monitor gives the thread-affine,
// re-entrant behaviour), the thread's last error, BSTRs (a 4-byte byte length before the characters,
// as in COM), VARIANT copy, the MFC string manager and exceptions, the managed atexit list, memmove,
// and the small host types the module only points at.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using ATL;

/// <summary>
/// Thrown by AfxThrowMemoryException.
/// </summary>
internal sealed class CMemoryException : Exception
{
	internal CMemoryException() : base("Out of memory.") { }
}

/// <summary>
/// Thrown by AfxThrowOleException; HResult is the failure code.
/// </summary>
internal sealed class COleException : Exception
{
	internal COleException(int hr) : base($"OLE error 0x{hr:X8}.") { HResult = hr; }
}

/// <summary>
/// Thrown by ThrowBadArrayNewLength.
/// </summary>
internal sealed class BadArrayNewLengthException : Exception
{
	internal BadArrayNewLengthException() : base("bad array new length") { }
}

internal unsafe partial class Module1
{
	private const ushort VT_BSTR = 8;
	private static readonly object s_runtimeLock = new();
	private static readonly List<nint> s_exitList = new();
	private static IAtlStringMgr* s_stringManager;
	private static CNilStringData* s_nilString;

	[ThreadStatic] private static uint t_lastError;
	[ThreadStatic] private static uint t_nextInitializationError;

	/// <summary>
	/// True once ReleaseClassFactoriesAtExit has run.
	/// </summary>
	internal static bool ClassFactoriesReleased;

	internal static void ThrowBadArrayNewLength() { throw new BadArrayNewLengthException(); }

	/// <summary>
	/// Adds to the 32-bit value and returns the value before.
	/// </summary>
	internal static int AtomicFetchAdd(std.SmallStatusCode* value, int operand, std.memory_order order)
	{
		return Interlocked.Add(ref *(int*)value, operand) - operand;
	}

	/// <summary>
	/// Makes the next InitializeCriticalSectionEx on this thread fail with the given last error.
	/// </summary>
	internal static void FailNextCriticalSectionInitialization(uint lastError) { t_nextInitializationError = lastError; }

	/// <summary>
	/// Stores a handle to a new lock object in the section; returns 0 with the last error set on failure.
	/// </summary>
	internal static int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* cs, uint spinCount, uint flags)
	{
		if (t_nextInitializationError != 0)
		{
			t_lastError = t_nextInitializationError;
			t_nextInitializationError = 0;
			return 0;
		}
		*(nint*)cs = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
		return 1;
	}

	private static object LockOf(_RTL_CRITICAL_SECTION* cs) { return GCHandle.FromIntPtr(*(nint*)cs).Target; }

	internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) { Monitor.Enter(LockOf(cs)); }

	internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) { Monitor.Exit(LockOf(cs)); }

	internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
	{
		GCHandle.FromIntPtr(*(nint*)cs).Free();
		*(nint*)cs = 0;
	}

	internal static uint GetLastError() { return t_lastError; }

	/// <summary>
	/// A new BSTR of len bytes copied from psz (zero-filled when psz is 0), followed by a null character.
	/// </summary>
	internal static char* SysAllocStringByteLen(long psz, uint len)
	{
		var block = (byte*)@new(4 + (ulong)len + 2);
		*(uint*)block = len;
		if (psz != 0)
			Buffer.MemoryCopy((void*)psz, block + 4, len, len);
		else
			NativeMemory.Clear(block + 4, len);
		block[4 + len] = 0;
		block[5 + len] = 0;
		return (char*)(block + 4);
	}

	internal static uint SysStringByteLen(ulong bstr) { return bstr == 0 ? 0 : *(uint*)(bstr - 4); }

	private static void SysFreeString(char* bstr)
	{
		if (bstr != null)
			delete((byte*)bstr - 4, 4 + (ulong)SysStringByteLen((ulong)bstr) + 2);
	}

	/// <summary>
	/// Clears the destination (freeing a BSTR it holds) and copies the source into it; a BSTR is duplicated.
	/// </summary>
	internal static int VariantCopy(tagVARIANT* dest, tagVARIANT* src)
	{
		if (*(ushort*)dest == VT_BSTR)
			SysFreeString(*(char**)((byte*)dest + 8));
		*dest = *src;
		char* bstr = *(char**)((byte*)src + 8);
		if (*(ushort*)src == VT_BSTR && bstr != null)
			*(char**)((byte*)dest + 8) = SysAllocStringByteLen((long)bstr, SysStringByteLen((ulong)bstr));
		return 0;
	}

	/// <summary>
	/// The process's one string manager, made on first use.
	/// </summary>
	internal static IAtlStringMgr* AfxGetStringManager()
	{
		lock (s_runtimeLock)
		{
			if (s_stringManager == null)
			{
				var manager = (CAtlStringMgr*)@new((ulong)sizeof(CAtlStringMgr));
				*manager = default;
				s_stringManager = AsStringManagerInterface(manager);
			}
			return s_stringManager;
		}
	}

	internal static void AfxThrowMemoryException() { throw new CMemoryException(); }

	internal static void AfxThrowOleException(int hr) { throw new COleException(hr); }

	/// <summary>
	/// Makes the shared empty-string data once, pointing at the string manager.
	/// </summary>
	internal static void InitializeNilString()
	{
		lock (s_runtimeLock)
		{
			if (s_nilString != null)
				return;
			var nil = (CNilStringData*)@new((ulong)sizeof(CNilStringData));
			*nil = default;
			SetStringManager(nil, AfxGetStringManager());
			s_nilString = nil;
		}
	}

	/// <summary>
	/// Releases the COM interface the pointer holds, if any, and leaves it null.
	/// </summary>
	internal static void ReleaseInterface(ComInterfacePtr* p)
	{
		nint unknown = *(nint*)p;
		if (unknown != 0)
		{
			*(nint*)p = 0;
			Marshal.Release(unknown);
		}
	}

	/// <summary>
	/// Puts the function on the exit list; returns 0.
	/// </summary>
	internal static int _atexit_m(delegate*<void> function)
	{
		lock (s_runtimeLock)
			s_exitList.Add((nint)function);
		return 0;
	}

	/// <summary>
	/// Runs and empties the exit list, the last registered function first, as at process exit.
	/// </summary>
	internal static void RunExitList()
	{
		nint[] functions;
		lock (s_runtimeLock)
		{
			functions = s_exitList.ToArray();
			s_exitList.Clear();
		}
		for (int i = functions.Length - 1; i >= 0; i--)
			((delegate*<void>)functions[i])();
	}

	/// <summary>
	/// Releases the class factories; the stand-in has none and records that it ran.
	/// </summary>
	internal static void ReleaseClassFactoriesAtExit() { ClassFactoriesReleased = true; }

	/// <summary>
	/// Ends an exception_ptr: the stand-in keeps a GCHandle to the exception in its first slot.
	/// </summary>
	internal static void __ExceptionPtrDestroy(std.exception_ptr* p)
	{
		nint exception = *(nint*)p;
		if (exception != 0)
			GCHandle.FromIntPtr(exception).Free();
		*p = default;
	}

	/// <summary>
	/// Frees a node block.
	/// </summary>
	internal static void FreeNodeBlock(std.NodeBlock* block) { delete(block); }

	internal static void* memmove(void* destination, void* source, ulong count)
	{
		Buffer.MemoryCopy(source, destination, count, count);
		return destination;
	}
}

/// <summary>
/// A field's hook run when its object is detached; the concept is the held callable.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct OnDetachedField
{
	internal OnDetachedFieldConcept* Concept;

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OnDetachedFieldConcept
	{
		internal nint Callable;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FieldLocation
{
	internal long Offset;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ReferenceCount
{
	internal int Value;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PrivateReferenceCount
{
	internal int Value;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ThreadSafeReferenceCount
{
	internal int Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct NativeHandleWrapper
{
	internal void* Handle;
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AlignmentInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Int64Wrapper
{
	internal long Value;
}
