// Stand-in for the host application's native graphics settings: the background settings and their
// four kinds, fill grids and patterns, line patterns and their segments, outlines, screen rectangles,
// rendering quality and image exposure settings, view display backgrounds and representation ids,
// with the native functions that destroy and free them. Memory comes from Module1.@new.
using System.Runtime.InteropServices;

/// <summary>
/// Which kind of background settings a BackgroundSettings* points at; stands in for the vtable.
/// </summary>
internal enum BackgroundSettingsKind
{
	Base,
	Color,
	Gradient,
	Image,
	Sky
}

/// <summary>
/// The base of the background settings: every kind starts with it, so pointer casts between a kind
/// and the base are valid.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct BackgroundSettings
{
	internal BackgroundSettingsKind Kind;
}

/// <summary>
/// A plain colour background (packed colour, as the colour proxy carries it).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ColorBackgroundSettings
{
	internal BackgroundSettings Base;
	internal uint Color;
}

[StructLayout(LayoutKind.Sequential)]
internal struct GradientBackgroundSettings
{
	internal BackgroundSettings Base;
	internal uint SkyColor;
	internal uint HorizonColor;
	internal uint GroundColor;
}

[StructLayout(LayoutKind.Sequential)]
internal struct ImageBackgroundSettings
{
	internal BackgroundSettings Base;
	internal BackgroundImageFit.Enum Fit;
	internal double OffsetWidth;
	internal double OffsetHeight;
}

/// <summary>
/// A sky background: nothing beyond its kind.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct SkyBackgroundSettings
{
	internal BackgroundSettings Base;
}

/// <summary>
/// One grid of parallel lines of a fill pattern.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct FillGrid
{
	internal double Angle;
	internal double OriginU;
	internal double OriginV;
	internal double Offset;
	internal double Shift;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct FillPattern
{
	internal FillPatternTarget.Enum Target;
	internal FillPatternHostOrientation.Enum HostOrientation;
}

/// <summary>
/// One segment of a line pattern: its type and its length.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct LineSeg
{
	internal LineSegType.Enum Type;
	internal double Length;
}

/// <summary>
/// A line pattern: its segments by value in native vector storage (first, last, end).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct LinePattern
{
	internal LineSeg* First;
	internal LineSeg* Last;
	internal LineSeg* End;
}

/// <summary>
/// A bounding box: its minimum and maximum points.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Outline
{
	internal double MinX, MinY, MinZ;
	internal double MaxX, MaxY, MaxZ;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ScreenRectangle
{
	internal int Left;
	internal int Top;
	internal int Right;
	internal int Bottom;
}

[StructLayout(LayoutKind.Sequential, Size = 232)]
internal struct RenderingQualitySettings
{
	internal RenderingQuality.Enum Quality;
	internal LightAndMaterialAccuracyMode.Enum AccuracyMode;
	internal RenderDuration.Enum Duration;
	internal int RenderLevels;
	internal double RenderTimeMinutes;
}

[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct RenderingImageExposureSettings
{
	internal double ExposureValue;
	internal double Highlights;
	internal double Shadows;
	internal double Saturation;
	internal double WhitePoint;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ViewDisplayBackground
{
	internal ViewDisplayBackgroundType.Enum Type;
	internal ViewDisplayBackgroundImageFlags.Enum ImageFlags;
	internal uint SkyColor;
	internal uint GroundColor;
	internal double OffsetU;
	internal double OffsetV;
}

/// <summary>
/// A graphics representation id: the element and the index of the representation within it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct GSymbolGRepId
{
	internal long ElementId;
	internal int Index;
}

internal unsafe partial class Module1
{
	// Destructors. Only the line pattern holds memory of its own; the others are plain values.
	internal static void DestructFillGrid(FillGrid* h) { }

	internal static void DestructFillPattern(FillPattern* h) { }

	internal static void DestructRenderingQualitySettings(RenderingQualitySettings* h) { }

	internal static void DestructRenderingImageExposureSettings(RenderingImageExposureSettings* h) { }

	internal static void DestructRepId(GSymbolGRepId* h) { }

	internal static void DestructViewDisplayBackground(ViewDisplayBackground* h) { }

	/// <summary>
	/// Frees the segment storage and leaves the pattern empty.
	/// </summary>
	internal static void DestructLinePattern(LinePattern* h)
	{
		delete(h->First, (ulong)((byte*)h->End - (byte*)h->First));
		h->First = h->Last = h->End = null;
	}

	// The class-specific operator delete: gives the bytes back whatever the object's size.
	internal static void FreeFillGrid(void* p) { delete(p); }

	internal static void FreeFillPattern(void* p) { delete(p); }

	internal static void FreeLinePattern(void* p) { delete(p); }

	internal static void FreeViewDisplayBackground(void* p) { delete(p); }

	/// <summary>
	/// Destroys and frees one segment (null is ignored).
	/// </summary>
	internal static void LinePatternSegment_Dispose(LineSeg* h) { delete(h, (ulong)sizeof(LineSeg)); }

	/// <summary>
	/// Destroys and frees one outline (null is ignored).
	/// </summary>
	internal static void Outline_Dispose(Outline* h) { delete(h, (ulong)sizeof(Outline)); }

	/// <summary>
	/// The virtual delete of the background settings: frees the object at the size of its own kind.
	/// </summary>
	internal static void BackgroundSettings_Delete(BackgroundSettings* h)
	{
		ulong size = h->Kind switch
		{
			BackgroundSettingsKind.Color => (ulong)sizeof(ColorBackgroundSettings),
			BackgroundSettingsKind.Gradient => (ulong)sizeof(GradientBackgroundSettings),
			BackgroundSettingsKind.Image => (ulong)sizeof(ImageBackgroundSettings),
			BackgroundSettingsKind.Sky => (ulong)sizeof(SkyBackgroundSettings),
			_ => (ulong)sizeof(BackgroundSettings)
		};
		delete(h, size);
	}
}
