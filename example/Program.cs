// A caller of the library: edits a native visibility record through FamilyElementVisibilityProxy
// and copies it back, then hands a coloured triangle to native memory through Module1's list
// converters and reads back what native memory holds.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.DirectContext3D;

internal static unsafe class Program
{
	private static void Main()
	{
		var record = new FamElemVisibility { ViewDependent = true, TopBottom = true, FrontBack = true, LeftRight = true, Coarse = true, Medium = true, Fine = true };
		var visibility = new FamilyElementVisibilityProxy(&record);
		visibility.IsShownInTopBottom = false;
		visibility.IsShownInCoarse = false;
		visibility.copyToFamElemVisibility(&record);
		Console.WriteLine($"Visibility {visibility.VisibilityType}: top/bottom {record.TopBottom}, front/back {record.FrontBack}, coarse {record.Coarse}, medium {record.Medium}, fine {record.Fine}");

		var red = new ColorWithTransparencyProxy(255, 0, 0, 0);
		IList<VertexPositionColoredProxy> vertices = new List<VertexPositionColoredProxy>
		{
			new VertexPositionColoredProxy(new XYZProxy(0, 0, 0), red),
			new VertexPositionColoredProxy(new XYZProxy(1, 0, 0), red),
			new VertexPositionColoredProxy(new XYZProxy(0, 1, 0), red),
		};
		IList<IndexTriangleProxy> triangles = new List<IndexTriangleProxy> { new IndexTriangleProxy(0, 1, 2) };
		var convParam = new ManagedProxyToNativeParameter("vertices", ManagedProxyToNativeOption.DisallowNull);

		VertexPositionColoredVector vertexHandle;
		IndexTriangleVector triangleHandle;
		Module1.InitVertexPositionColoredVector(&vertexHandle);
		Module1.InitIndexTriangleVector(&triangleHandle);
		Module1.ConvertVertexPositionColoredListToNative(ref vertices, &vertexHandle, convParam);
		Module1.ConvertIndexTriangleListToNative(ref triangles, &triangleHandle, convParam);

		// The handle holds the address of a NativeVector of 8-byte pointer slots, so it is read as
		// a NativeVector* rather than used directly.
		NativeVector* vertexVector = *(NativeVector**)&vertexHandle;
		// Each slot points at a vertex that its proxy created and still owns, so the proxies must
		// stay undisposed while these slots are read.
		var vertexSlots = (DirectContext3DVertexPositionColored**)vertexVector->First;
		// Count is given the 8-byte slot size, so the three proxies give 3 slots.
		for (ulong i = 0; i < vertexVector->Count((ulong)sizeof(void*)); i++)
		{
			DirectContext3DVertexPositionColored* vertex = vertexSlots[i];
			// The colour was copied into each vertex when it was created, so each vertex prints
			// 255,0,0 with transparency 0.
			Console.WriteLine($"Vertex {i}: ({vertex->Position[0]}, {vertex->Position[1]}, {vertex->Position[2]}) colour {vertex->Color.Red},{vertex->Color.Green},{vertex->Color.Blue} transparency {vertex->Color.Transparency}");
		}
		DirectContext3DIndexTriangle* triangle = *(DirectContext3DIndexTriangle**)(*(NativeVector**)&triangleHandle)->First;
		Console.WriteLine($"Triangle: {triangle->Index0}, {triangle->Index1}, {triangle->Index2}");

		// Destroying the vectors frees only their pointer slots; the vertices and triangle stay
		// with their proxies, which free them below.
		NativeVector.Destroy(vertexVector);
		NativeVector.Destroy(*(NativeVector**)&triangleHandle);
		foreach (var vertex in vertices)
			vertex.Dispose();
		triangles[0].Dispose();
		// Each vertex holds its own copy of the colour, so red can be freed on its own.
		red.Dispose();
	}
}
