// Stand-in for the host application's reference-counted native objects and the links that hold them:
// ReferenceableClass (a reference count and a slot for its managed proxy), ProxyLink (an 8-byte slot
// holding one reference to a ReferenceableClass), the link calls (ProxyLink_GetTarget,
// ReferenceableClass_AddReference, ProxyLink_Set, ProxyLink_Release), and the pattern placer, a
// referenceable object of 72 bytes. The count records the holders only: an object is freed by its
// owner (for a pattern placer, DeletePatternPlacer), not when the count reaches zero.
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// A reference-counted native object. Derived objects put it first so a pointer to them is a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ReferenceableClass
{
	/// <summary>
	/// The number of references (links) that hold the object.
	/// </summary>
	internal int Count;

	internal ProxyHolder Proxy;

	/// <summary>
	/// The slot for the managed proxy of the object: a GCHandle value, zero for none.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ProxyHolder
	{
		internal nint Handle;
	}
}

/// <summary>
/// A pointer to the ReferenceableClass an object stands for.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct ProxyObject
{
	internal ReferenceableClass* Target;
}

/// <summary>
/// The tag that selects the constructor of ProxyObject taking its target.
/// </summary>
internal struct ProxyTargetTag
{
}

/// <summary>
/// One reference to a ReferenceableClass, or null.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct ProxyLink
{
	internal ReferenceableClass* Target;
}

/// <summary>
/// Places a fill pattern; reference-counted, so links can hold it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal unsafe struct PatternPlacer
{
	internal ReferenceableClass Base;

	/// <summary>
	/// A new zero-filled placer that no link holds yet (count 0); free it with Module1.DeletePatternPlacer.
	/// </summary>
	internal static PatternPlacer* New()
	{
		var placer = (PatternPlacer*)Module1.@new((ulong)sizeof(PatternPlacer));
		*placer = default;
		return placer;
	}
}

internal unsafe partial class Module1
{
	/// <summary>
	/// The target a link holds, or null.
	/// </summary>
	internal static ReferenceableClass* ProxyLink_GetTarget(ProxyLink* link) { return link->Target; }

	/// <summary>
	/// A new reference to the target: adds one to its count and returns it.
	/// </summary>
	internal static ReferenceableClass* ReferenceableClass_AddReference(ReferenceableClass* target)
	{
		Interlocked.Increment(ref target->Count);
		return target;
	}

	/// <summary>
	/// Sets the link to a reference made by ReferenceableClass_AddReference (or null), releasing the
	/// reference it held before.
	/// </summary>
	internal static void ProxyLink_Set(ProxyLink* link, ReferenceableClass* reference)
	{
		ReferenceableClass* old = link->Target;
		link->Target = reference;
		if (old != null)
			Interlocked.Decrement(ref old->Count);
	}

	/// <summary>
	/// Releases the reference the link holds and leaves it null.
	/// </summary>
	internal static void ProxyLink_Release(ProxyLink* link) { ProxyLink_Set(link, null); }

	/// <summary>
	/// Ends a placer's life: its proxy slot is released. The storage stays with the caller.
	/// </summary>
	internal static void DestructPatternPlacer(PatternPlacer* placer)
	{
		nint proxy = placer->Base.Proxy.Handle;
		if (proxy != 0)
			GCHandle.FromIntPtr(proxy).Free();
		placer->Base.Proxy.Handle = 0;
	}
}
