// Stand-in for the host application's native DirectContext3D objects: vertices and index primitives,
// the streams that write them, vertex and index buffers, vertex format, effect instance, camera and
// clip plane, at the sizes the module's code states, with the native functions that destroy or
// dispose them. A base struct (vertex, index primitive) carries a kind in place of a vtable, so code
// holding the base pointer can delete the object as its own type. Memory comes from Module1.@new.
using System.Runtime.InteropServices;

/// <summary>
/// A camera: eye position, view and up directions, projection method.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 136)]
internal unsafe struct DirectContext3DCamera
{
	internal fixed double Origin[3];
	internal fixed double ViewDirection[3];
	internal fixed double UpDirection[3];
	internal DirectContext3DProjectionMethod.Enum ProjectionMethod;
}

/// <summary>
/// A clip plane: a point on the plane and its normal.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct ClipPlane
{
	internal fixed double Origin[3];
	internal fixed double Normal[3];
}

/// <summary>
/// An effect instance, made for one vertex format.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DirectContext3DEffectInstance
{
	internal DirectContext3DVertexFormatBits.Enum FormatBits;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DirectContext3DVertexFormat
{
	internal DirectContext3DVertexFormatBits.Enum FormatBits;
}

/// <summary>
/// A vertex buffer: its storage (Data, null while it has none) of ByteCount bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct DirectContext3DVertexBuffer
{
	internal byte* Data;
	internal ulong ByteCount;
}

/// <summary>
/// An index buffer: its storage (Data, null while it has none) of ByteCount bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct DirectContext3DIndexBuffer
{
	internal byte* Data;
	internal ulong ByteCount;
}

/// <summary>
/// The base of the index primitives; Type tells which primitive it is.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DirectContext3DIndexPrimitive
{
	internal DirectContext3DPrimitiveType.Enum Type;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DirectContext3DIndexPoint
{
	internal DirectContext3DIndexPrimitive Base;
	internal int Index;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DirectContext3DIndexLine
{
	internal DirectContext3DIndexPrimitive Base;
	internal int Index0;
	internal int Index1;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DIndexTriangle
{
	internal DirectContext3DIndexPrimitive Base;
	internal int Index0;
	internal int Index1;
	internal int Index2;
}

/// <summary>
/// The base of the vertices; Format tells which vertex it is.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DirectContext3DVertex
{
	internal DirectContext3DVertexFormatBits.Enum Format;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct DirectContext3DVertexPosition
{
	internal DirectContext3DVertex Base;
	internal fixed double Position[3];
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal unsafe struct DirectContext3DVertexPositionNormal
{
	internal DirectContext3DVertex Base;
	internal fixed double Position[3];
	internal fixed double Normal[3];
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct DirectContext3DVertexPositionColored
{
	internal DirectContext3DVertex Base;
	internal fixed double Position[3];
	internal ColorWithTransparency Color;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal unsafe struct DirectContext3DVertexPositionNormalColored
{
	internal DirectContext3DVertex Base;
	internal fixed double Position[3];
	internal fixed double Normal[3];
	internal ColorWithTransparency Color;
}

/// <summary>
/// The base of the index streams: Buffer holds what the stream has written (null while nothing).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct DirectContext3DIndexStream
{
	internal NativeVector* Buffer;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DIndexStreamPoint
{
	internal DirectContext3DIndexStream Base;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DIndexStreamLine
{
	internal DirectContext3DIndexStream Base;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DIndexStreamTriangle
{
	internal DirectContext3DIndexStream Base;
}

/// <summary>
/// The base of the vertex streams: Buffer holds what the stream has written (null while nothing).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct DirectContext3DVertexStream
{
	internal NativeVector* Buffer;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DVertexStreamPosition
{
	internal DirectContext3DVertexStream Base;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DVertexStreamPositionNormal
{
	internal DirectContext3DVertexStream Base;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DVertexStreamPositionColored
{
	internal DirectContext3DVertexStream Base;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct DirectContext3DVertexStreamPositionNormalColored
{
	internal DirectContext3DVertexStream Base;
}

internal unsafe partial class Module1
{
	// Vertices, index primitives, the vertex format and the effect instance hold only values, so
	// destroying them leaves nothing to release.
	internal static void DestructVertexPosition(DirectContext3DVertexPosition* h) { }
	internal static void DestructVertexPositionNormal(DirectContext3DVertexPositionNormal* h) { }
	internal static void DestructVertexPositionColored(DirectContext3DVertexPositionColored* h) { }
	internal static void DestructVertexPositionNormalColored(DirectContext3DVertexPositionNormalColored* h) { }
	internal static void DestructIndexPoint(DirectContext3DIndexPoint* h) { }
	internal static void DestructIndexLine(DirectContext3DIndexLine* h) { }
	internal static void DestructIndexTriangle(DirectContext3DIndexTriangle* h) { }
	internal static void DestructEffectInstance(DirectContext3DEffectInstance* h) { }
	internal static void DestructVertexFormat(DirectContext3DVertexFormat* h) { }

	/// <summary>
	/// Frees the buffer's storage.
	/// </summary>
	internal static void DestructVertexBuffer(DirectContext3DVertexBuffer* h)
	{
		delete(h->Data, h->ByteCount);
		h->Data = null;
	}

	internal static void DestructIndexBuffer(DirectContext3DIndexBuffer* h)
	{
		delete(h->Data, h->ByteCount);
		h->Data = null;
	}

	// A stream's dispose releases what it has written; the stream's own bytes stay with the caller.
	internal static void cs_wrapper_DirectContext3DVertexStreamPosition_Dispose_DirectContext3DVertexStreamPosition(DirectContext3DVertexStreamPosition* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DVertexStreamPositionNormal_Dispose_DirectContext3DVertexStreamPositionNormal(DirectContext3DVertexStreamPositionNormal* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DVertexStreamPositionColored_Dispose_DirectContext3DVertexStreamPositionColored(DirectContext3DVertexStreamPositionColored* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DVertexStreamPositionNormalColored_Dispose_DirectContext3DVertexStreamPositionNormalColored(DirectContext3DVertexStreamPositionNormalColored* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DIndexStreamPoint_Dispose_DirectContext3DIndexStreamPoint(DirectContext3DIndexStreamPoint* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DIndexStreamLine_Dispose_DirectContext3DIndexStreamLine(DirectContext3DIndexStreamLine* h) { DisposeStreamBuffer(&h->Base.Buffer); }
	internal static void cs_wrapper_DirectContext3DIndexStreamTriangle_Dispose_DirectContext3DIndexStreamTriangle(DirectContext3DIndexStreamTriangle* h) { DisposeStreamBuffer(&h->Base.Buffer); }

	/// <summary>
	/// Frees a stream's buffer, if it has one, and leaves the stream without one.
	/// </summary>
	private static void DisposeStreamBuffer(NativeVector** buffer)
	{
		if (*buffer != null)
			NativeVector.Destroy(*buffer);
		*buffer = null;
	}
}
