using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// An operation that is not allowed in the object's current state, with the function that
	/// refused it.
	/// </summary>
	internal class InvalidOperationExceptionProxy : InvalidOperationException
	{
		internal InvalidOperationExceptionProxy(FunctionIdProxy functionId, string message)
			: base(message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}
}
