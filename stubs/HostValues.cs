// Stand-in for the host application's native value types that the proxies wrap or fill in. Each
// is laid out at the size the module's code states, with the fields the stand-in needs to do the
// real work.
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
