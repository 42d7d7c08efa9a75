namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
	/// <summary>
	/// Base of the index primitive proxies. The proxy owns its native primitive and deletes it once,
	/// as the kind its primitive type names.
	/// </summary>
	internal abstract unsafe class IndexPrimitiveProxy : NativeObjectProxy<DirectContext3DIndexPrimitive>
	{
		protected IndexPrimitiveProxy(DirectContext3DIndexPrimitive* @object) : base(@object, true) { }

		protected override void ReleaseNativeObject(DirectContext3DIndexPrimitive* primitive)
		{
			switch (primitive->Type)
			{
				case DirectContext3DPrimitiveType.Enum.PointList:
					Module1.DeleteIndexPoint((DirectContext3DIndexPoint*)primitive, 1);
					break;
				case DirectContext3DPrimitiveType.Enum.LineList:
					Module1.DeleteIndexLine((DirectContext3DIndexLine*)primitive, 1);
					break;
				case DirectContext3DPrimitiveType.Enum.TriangleList:
					Module1.DeleteIndexTriangle((DirectContext3DIndexTriangle*)primitive, 1);
					break;
			}
		}
	}
}
