/*
 * Opaque eight-byte layout of the native ExternalGeometryId, handled through pointers.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ExternalGeometryId
{
	private long storage;
}
