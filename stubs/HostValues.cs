// Stand-in for the host application's native value types that the proxies wrap or fill in. Each
// is laid out at the size the module's code states, with the fields the stand-in needs to do the
// real work.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A colour with transparency: four channels of one byte each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ColorWithTransparency
{
	internal byte Red;
	internal byte Green;
	internal byte Blue;
	internal byte Transparency;
}

/// <summary>
/// A native string: its first 8 bytes point at the null-terminated UTF-16 characters (null while
/// it holds nothing). The characters come from Module1.@new; FreeAString gives them back.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct AString
{
	internal char* Chars;
}

/// <summary>
/// A native element id: one 64-bit number.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementId
{
	internal long Value;
}

/// <summary>
/// A native transform: the three basis vectors (X, Y, Z, three doubles each) followed by the origin.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal unsafe struct Trf
{
	internal fixed double Basis[9];
	internal fixed double Origin[3];
}

/// <summary>
/// The visibility record of a family element: the view-dependent mode flag, the flags of each
/// mode and the three detail levels.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 9)]
internal struct FamElemVisibility
{
	internal bool ViewDependent;
	internal bool OnlyWhenCut;
	internal bool PlanRCPCut;
	internal bool TopBottom;
	internal bool FrontBack;
	internal bool LeftRight;
	internal bool Coarse;
	internal bool Medium;
	internal bool Fine;
}

internal unsafe partial class Module1
{
	/// <summary>
	/// The characters of a native string (null for one that holds nothing).
	/// </summary>
	internal static char* GetStringChars(AString* h)
	{
		return h->Chars;
	}

	/// <summary>
	/// Makes the native string hold a null-terminated copy of value, freeing what it held before.
	/// </summary>
	internal static void AssignManagedString(ATL.WideStringBase* h, string value)
	{
		var str = (AString*)h;
		var chars = (char*)@new((ulong)(value.Length + 1) * sizeof(char));
		value.AsSpan().CopyTo(new Span<char>(chars, value.Length));
		chars[value.Length] = '\0';
		delete(str->Chars);
		str->Chars = chars;
	}

	/// <summary>
	/// Frees the characters of a native string and leaves it holding nothing.
	/// </summary>
	internal static void FreeAString(AString* h)
	{
		delete(h->Chars);
		h->Chars = null;
	}
}
