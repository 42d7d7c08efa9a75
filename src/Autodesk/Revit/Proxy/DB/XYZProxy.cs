namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A point or vector in 3D space, held as three doubles on the managed side.
	/// </summary>
	internal class XYZProxy
	{
		internal XYZProxy(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		internal double X { get; }

		internal double Y { get; }

		internal double Z { get; }
	}
}
