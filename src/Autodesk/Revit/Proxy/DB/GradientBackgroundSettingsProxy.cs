using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// The gradient background settings proxy class.
/// </summary>
internal class GradientBackgroundSettingsProxy : BackgroundSettingsProxy
{
	#region Constructor

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="object">The instance handle.</param>
	/// <param name="owned">True if this proxy owns the instance, false otherwise.</param>
	internal unsafe GradientBackgroundSettingsProxy(GradientBackgroundSettings* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base((BackgroundSettings*)@object, owned) { }

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="object">The instance handle.</param>
	internal unsafe GradientBackgroundSettingsProxy(GradientBackgroundSettings* @object)
		: base((BackgroundSettings*)@object) { }

	#endregion

	#region Destructor / Finalizer / Dispose

	/// <summary>
	/// Explicit-dispose path: releases native resources, then stops the finalizer from releasing
	/// them a second time.
	/// </summary>
	private void NativeCppDestructor()
	{
		ReleaseUnmanagedResources(true);
		GC.SuppressFinalize(this);
	}

	private void NativeCppFinalizer()
	{
		ReleaseUnmanagedResources(false);
	}

	internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) { }

	/// <summary>
	/// The base Dispose runs in finally so it is reached even if releasing this class's resources
	/// throws.
	/// </summary>
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				NativeCppDestructor();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				ReleaseUnmanagedResources(false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	#endregion
}
