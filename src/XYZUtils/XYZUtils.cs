/*
 * Opaque native value types: an 8-byte one and a 24-byte XYZ.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XYZUtils
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OptXYZIn
	{
		private long value;
	}

	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct XYZ
	{
		/// <summary>
		/// Size 24 fits three doubles, but only the first is named.
		/// </summary>
		private double value;
	}
}
