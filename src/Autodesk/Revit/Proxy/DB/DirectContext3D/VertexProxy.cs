namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// Base of the vertex proxies. The proxy owns its native vertex and deletes it once, as the kind
	/// the vertex's format bits name.
	/// </summary>
	internal abstract unsafe class VertexProxy : NativeObjectProxy<DirectContext3DVertex>
	{
		protected VertexProxy(DirectContext3DVertex* @object) : base(@object, true) { }

		protected override void ReleaseNativeObject(DirectContext3DVertex* vertex)
		{
			switch (vertex->Format)
			{
				case DirectContext3DVertexFormatBits.Enum.Position:
					Module1.DeleteVertexPosition((DirectContext3DVertexPosition*)vertex, 1);
					break;
				case DirectContext3DVertexFormatBits.Enum.PositionNormal:
					Module1.DeleteVertexPositionNormal((DirectContext3DVertexPositionNormal*)vertex, 1);
					break;
				case DirectContext3DVertexFormatBits.Enum.PositionColored:
					Module1.DeleteVertexPositionColored((DirectContext3DVertexPositionColored*)vertex, 1);
					break;
				case DirectContext3DVertexFormatBits.Enum.PositionNormalColored:
					Module1.DeleteVertexPositionNormalColored((DirectContext3DVertexPositionNormalColored*)vertex, 1);
					break;
			}
		}
	}
}
