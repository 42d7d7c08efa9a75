/*
 * Structural material kinds, numbered implicitly from Undefined at 0 to Aluminum at 7.
 */
namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal enum StructuralMaterialTypeProxy
	{
		Undefined,
		Steel,
		Concrete,
		Wood,
		Other,
		PrecastConcrete,
		Generic,
		Aluminum
	}
}
