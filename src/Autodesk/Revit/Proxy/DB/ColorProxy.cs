namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A colour held as its packed 32-bit native value.
	/// </summary>
	internal class ColorProxy
	{
		private readonly uint m_color;

		internal ColorProxy(uint color)
		{
			m_color = color;
		}

		/// <summary>
		/// The packed native colour, bit for bit as it was given.
		/// </summary>
		internal uint getAColor()
		{
			return m_color;
		}
	}
}
