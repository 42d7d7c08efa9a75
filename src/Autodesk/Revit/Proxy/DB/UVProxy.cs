namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A point in 2D parameter space, held as two doubles on the managed side.
	/// </summary>
	internal class UVProxy
	{
		internal UVProxy(double u, double v)
		{
			U = u;
			V = v;
		}

		internal double U { get; }

		internal double V { get; }
	}
}
