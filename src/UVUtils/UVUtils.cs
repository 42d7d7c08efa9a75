/*
 * Opaque native value types: an 8-byte one and a 16-byte UV.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UVUtils
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OptUVIn
	{
		private long value;
	}

	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct UV
	{
		/// <summary>
		/// Size 16 fits two doubles, but only the first is named.
		/// </summary>
		private double value;
	}
}
