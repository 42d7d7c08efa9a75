internal unsafe partial class Module1
{
	/// <summary>
	/// Gives a proxy that owns a copy of the native colour.
	/// </summary>
	internal static void CopyColorWithTransparencyFromNative(ColorWithTransparency* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy managedObj)
	{
		var copy = (ColorWithTransparency*)@new((ulong)sizeof(ColorWithTransparency));
		*copy = *nativeObj;
		managedObj = new Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy(copy, true);
	}
}
