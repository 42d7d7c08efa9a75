// Stand-in for the host application's native exceptions: the native ApplicationException (declared
// in the global namespace, so it is the one the module names rather than System's), the server and
// central-model exceptions that begin with it, the Err codes the module reports for them, and
// ThrowApplicationException, which rethrows a native exception as a managed one carrying its message.
using System.Runtime.InteropServices;

/// <summary>
/// The native base exception: a null-terminated message in native memory, held as a native string
/// (AString) holds its characters.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ApplicationException
{
	internal char* Message;

	/// <summary>
	/// A new native exception of type T (T begins with its ApplicationException part) with the message.
	/// </summary>
	internal static T* New<T>(string message) where T : unmanaged
	{
		var e = (T*)Module1.@new((ulong)sizeof(T));
		*e = default;
		Module1.AssignManagedString((ATL.WideStringBase*)e, message);
		return e;
	}

	/// <summary>
	/// Frees the message and the exception made by New.
	/// </summary>
	internal static void Delete<T>(T* e) where T : unmanaged
	{
		Module1.FreeAString((AString*)e);
		Module1.delete(e, (ulong)sizeof(T));
	}
}

/// <summary>
/// The managed exception a native ApplicationException is rethrown as.
/// </summary>
internal sealed class ManagedApplicationException : System.Exception
{
	internal ManagedApplicationException(string message) : base(message) { }
}

/// <summary>
/// The error codes reported for the server and central-model exceptions.
/// </summary>
internal enum Err
{
	IncompatibleMerge = 1,
	ServerCommunicationFailed,
	ServerOutofSpace,
	ServerUnauthorized,
	ServerUnauthenticatedUser,
	ServerCollaborationNotAvailable,
	ServerModelAlreadyExists,
	ServerModelNameBreaksConvention,
	ServerCheckoutRequestTooLarge,
	CentralCommunication,
	CentralAccessDenied,
	CentralModelContention,
	CentralIncompatibleOverwritten,
	CentralModelIsOldVersion,
	CentralModelMissing,
	CentralModelHasNewVersion,
}

[StructLayout(LayoutKind.Sequential)] internal struct RevitServerNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerCommunicationNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerInternalNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerLowDiskSpaceNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerUnauthorizedNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerUnauthenticatedUserNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerCollaborationNotAvailableNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerModelAlreadyExistsNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct RevitServerModelNameBreaksConventionNativeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct ServerModelCorruptedException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralFileCommunicationException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelAccessDeniedException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelContentionException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleRollbackException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleRelinquishException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelVersionArchivedException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelVersionArchivedOnCheckoutElementsException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelVersionArchivedOnCheckoutWorksetsException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CheckoutElementsRequestTooLargeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleSTCWithoutSaveException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleOverwrittenException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIncompatibleMergeException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelIsOldVersionException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelMissingException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct OutdatedDirectlyOpenedCentralException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelHasNewVersionException { internal ApplicationException Base; }
[StructLayout(LayoutKind.Sequential)] internal struct CentralModelAlreadyExistsException { internal ApplicationException Base; }

internal unsafe partial class Module1
{
	/// <summary>
	/// Rethrows the native exception as a ManagedApplicationException carrying its message.
	/// </summary>
	internal static void ThrowApplicationException(ApplicationException* e)
	{
		throw new ManagedApplicationException(new string(e->Message));
	}
}
