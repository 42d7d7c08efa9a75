/*
 * Checks how server and central-model failures map to error codes, and that a model-missing
 * failure is rethrown as a managed exception with its message.
 */
using Xunit;

public unsafe class ServerErrorTests
{
	[Fact]
	public void CentralModelMissingGivesItsCodeAndThrownItsMessage()
	{
		// The native exception is deleted in finally, so it is freed even when an assertion fails.
		var missing = ApplicationException.New<CentralModelMissingException>("The central model is missing.");
		try
		{
			Assert.Equal(Err.CentralModelMissing, Module1.GetModelMissingErrorCode(missing));
			var thrown = Assert.Throws<ManagedApplicationException>(() => Module1.ThrowModelMissingError(missing));
			Assert.Equal("The central model is missing.", thrown.Message);
		}
		finally
		{
			ApplicationException.Delete(missing);
		}
	}

	[Fact]
	public void GenericFailuresShareOneCodeAndAlreadyExistsAnother()
	{
		// With null input each getter returns its fixed code: the generic failures share
		// IncompatibleMerge, and both already-exists cases share ServerModelAlreadyExists.
		Assert.Equal(Err.IncompatibleMerge, Module1.GetRevitServerErrorCode(null));
		Assert.Equal(Err.IncompatibleMerge, Module1.GetCentralModelErrorCode(null));
		Assert.Equal(Err.IncompatibleMerge, Module1.GetServerModelCorruptedErrorCode(null));
		Assert.Equal(Err.ServerModelAlreadyExists, Module1.GetModelAlreadyExistsErrorCode(null));
		Assert.Equal(Err.ServerModelAlreadyExists, Module1.GetCentralModelAlreadyExistsErrorCode(null));
	}
}
