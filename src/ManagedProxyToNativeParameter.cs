/// <summary>
/// What a converter does with a null proxy on its way to native code.
/// </summary>
internal enum ManagedProxyToNativeOption
{
	/// <summary>
	/// A null proxy is rejected with ArgumentNullExceptionProxy.
	/// </summary>
	DisallowNull,
	/// <summary>
	/// A null proxy becomes a null native pointer.
	/// </summary>
	AllowNull,
	/// <summary>
	/// A null proxy sends the native default in its place.
	/// </summary>
	SendDefault
}

/// <summary>
/// The parameters of one managed-to-native conversion: the argument's name and what to do when it
/// is null.
/// </summary>
internal class ManagedProxyToNativeParameter
{
	internal ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option)
	{
		ArgName = argName;
		Option = option;
	}

	internal string ArgName { get; }

	internal ManagedProxyToNativeOption Option { get; }
}
