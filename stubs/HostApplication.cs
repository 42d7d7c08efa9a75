// Stand-in for the host application around the external geometry id proxy: the native calls that
// create, destroy and discard an id, the UI framework's allocation monitor and modeless hospice,
// the application's discarded-objects hospice and the plug-in's exiting check. A caller sets
// ModelessHospice.Instance (null: no hospice) and RevitPlugin.IsExiting to pick the finalizer's path.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The application's hospice for native objects discarded by the garbage collector: it holds each
/// object it is given (a NativeVector of pointers, null until the first one arrives).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct DiscardedObjectsHospice
{
	internal NativeVector* Objects;

	/// <summary>
	/// True when the hospice holds the object.
	/// </summary>
	internal bool Holds(void* obj)
	{
		if (Objects != null)
			for (var p = (void**)Objects->First; p < (void**)Objects->Last; p++)
				if (*p == obj)
					return true;
		return false;
	}

	/// <summary>
	/// The guard of the hospice's critical section: the address of the section it entered.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CriticalBlock
	{
		internal _RTL_CRITICAL_SECTION* Section;
	}
}

internal static unsafe class NativeMethods
{
	/// <summary>
	/// A new native id holding a native copy of the string.
	/// </summary>
	internal static ExternalGeometryId* ExternalGeometryId_Create(string id)
	{
		var native = (ExternalGeometryId*)Module1.@new((ulong)sizeof(ExternalGeometryId));
		Module1.InitAStringFrom((AString*)native, id);
		return native;
	}

	/// <summary>
	/// The string the native id holds.
	/// </summary>
	internal static string ExternalGeometryId_GetString(ExternalGeometryId* id)
	{
		return new string(Module1.GetStringChars((AString*)id));
	}

	internal static void ExternalGeometryId_Destroy(ExternalGeometryId* id)
	{
		Module1.FreeAString((AString*)id);
		Module1.delete(id, (ulong)sizeof(ExternalGeometryId));
	}

	internal static void DiscardedObjectsHospice_AddDiscardedObject(DiscardedObjectsHospice* hospice, ExternalGeometryId* obj)
	{
		NativeVector* old = hospice->Objects;
		ulong count = old == null ? 0 : old->Count((ulong)sizeof(void*));
		NativeVector* objects = NativeVector.Create((ulong)sizeof(void*), count + 1);
		if (old != null)
		{
			Buffer.MemoryCopy(old->First, objects->First, (long)(count * (ulong)sizeof(void*)), (long)(count * (ulong)sizeof(void*)));
			NativeVector.Destroy(old);
		}
		((void**)objects->First)[count] = obj;
		hospice->Objects = objects;
	}
}

internal static unsafe class ControlledApplicationProxy
{
	internal static DiscardedObjectsHospice* GetDiscardedObjectsHospice(UIFramework.EH.ModelessHospice hospice)
	{
		return hospice.DiscardedObjects;
	}
}

internal static class RevitPlugin
{
	/// <summary>
	/// Whether the application is exiting; set by the caller.
	/// </summary>
	internal static bool IsExiting { get; set; }

	internal static bool RevitIsExiting() { return IsExiting; }
}

namespace UIFramework.EH
{
	/// <summary>
	/// The UI framework's hospice for objects released outside the UI thread; it carries the
	/// application's discarded-objects hospice.
	/// </summary>
	internal unsafe class ModelessHospice
	{
		/// <summary>
		/// The hospice get() returns; null when there is none. Set by the caller.
		/// </summary>
		internal static ModelessHospice Instance { get; set; }

		internal ModelessHospice()
		{
			DiscardedObjects = (DiscardedObjectsHospice*)Module1.@new((ulong)sizeof(DiscardedObjectsHospice));
			DiscardedObjects->Objects = null;
		}

		internal DiscardedObjectsHospice* DiscardedObjects { get; }

		internal static ModelessHospice get() { return Instance; }
	}

	internal static unsafe class UnmanagedAllocationMonitor
	{
		/// <summary>
		/// Fails for a pointer that is still allocated: after a dispose the object must be gone.
		/// </summary>
		internal static void __DoDisposeCheck(void* p)
		{
			if (NativeHeap.IsAllocated(p))
				throw new InvalidOperationException($"0x{(nint)p:X} is still allocated after its dispose.");
		}
	}
}
