/*
 * Enums for draw primitive kind, projection method and vertex format.
 */
namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	internal enum PrimitiveTypeProxy
	{
		TriangleList = 0,
		LineList = 1,
		PointList = 2
	}

	internal enum ProjectionMethodProxy
	{
		Orthographic,
		Perspective
	}

	internal enum VertexFormatBitsProxy
	{
		/// <summary>
		/// Bit 1 is position, 2 adds normal and 4 adds color, so 1|2|4 gives 7.
		/// </summary>
		Position = 1,
		PositionNormal = 3,
		PositionColored = 5,
		PositionNormalColored = 7
	}
}
