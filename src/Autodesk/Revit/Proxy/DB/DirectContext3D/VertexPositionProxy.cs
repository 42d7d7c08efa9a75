/*
 * Wraps a native position-only vertex in a managed proxy derived from VertexProxy. It either
 * adopts an existing native pointer or builds one from a single XYZProxy through Create. Disposal
 * runs this class's release hook before the base Dispose, inside try/finally, so the base step
 * runs even if the hook throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A position-only vertex
    /// </summary>
    internal partial class VertexPositionProxy : VertexProxy
    {
        #region Construction

        /// <summary>
        /// The native position vertex pointer is cast to the base vertex type; the data is not
        /// converted.
        /// </summary>
        internal unsafe VertexPositionProxy(DirectContext3DVertexPosition* @object) : base((DirectContext3DVertex*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a position-only vertex
        /// </summary>
        /// <param name="position">The position of the vertex</param>
        internal unsafe VertexPositionProxy(XYZProxy position) : base((DirectContext3DVertex*)VertexPositionProxy.Create(position))
        {
        } 

        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release first, then SuppressFinalize, so a failed release keeps the finalizer
            // registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Has no body here; an override is told whether disposal was explicit (true) or came from
        /// finalization (false).
        /// </summary>
        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        } 
        #endregion

        #region Protected methods
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    __Dispose__();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The non-disposing path only calls the release hook, without suppressing
                // finalization.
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
}
