namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// An element id held by value.
	/// </summary>
	internal class ElementIdProxy
	{
		private readonly ElementId m_id;

		internal ElementIdProxy(ElementId id)
		{
			m_id = id;
		}

		/// <summary>
		/// The native id, as the proxy was made from it.
		/// </summary>
		internal ElementId getElementId()
		{
			return m_id;
		}
	}
}
