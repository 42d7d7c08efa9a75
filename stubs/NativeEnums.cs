// Stand-in for the host application's native enums. Each native enum sits in a class of its own name
// as the nested type Enum; values cross the boundary as 32-bit ints, so the stand-in names no members.

internal static class BackgroundImageFit
{
	internal enum Enum
	{
	}
}

internal static class BackgroundStyle
{
	internal enum Enum
	{
	}
}

internal static class DirectContext3DPrimitiveType
{
	internal enum Enum
	{
		TriangleList = 0,
		LineList = 1,
		PointList = 2
	}
}

internal static class DirectContext3DProjectionMethod
{
	internal enum Enum
	{
	}
}

internal static class DirectContext3DVertexFormatBits
{
	internal enum Enum
	{
		Position = 1,
		PositionNormal = 3,
		PositionColored = 5,
		PositionNormalColored = 7
	}
}

internal static class FillPatternHostOrientation
{
	internal enum Enum
	{
	}
}

internal static class FillPatternTarget
{
	internal enum Enum
	{
	}
}

internal static class LightAndMaterialAccuracyMode
{
	internal enum Enum
	{
	}
}

internal static class Lighting
{
	internal enum Enum
	{
	}
}

internal static class LineSegType
{
	internal enum Enum
	{
	}
}

internal static class PrinterResolution
{
	internal enum Enum
	{
	}
}

internal static class RenderDuration
{
	internal enum Enum
	{
	}
}

internal static class RenderingQuality
{
	internal enum Enum
	{
	}
}

internal static class ResolutionTarget
{
	internal enum Enum
	{
	}
}

internal static class ShowHiddenLinesValues
{
	internal enum Enum
	{
	}
}

internal static class ViewDisplayBackgroundImageFlags
{
	internal enum Enum
	{
	}
}

internal static class ViewDisplayBackgroundType
{
	internal enum Enum
	{
	}
}
