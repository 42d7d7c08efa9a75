using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// A null argument that may not be null, with the function that refused it.
	/// </summary>
	internal class ArgumentNullExceptionProxy : ArgumentNullException
	{
		internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
			: base(argName, message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}
}
