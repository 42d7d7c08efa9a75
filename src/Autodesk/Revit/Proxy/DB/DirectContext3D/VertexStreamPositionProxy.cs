/*
 * Wraps a native vertex stream for position-only vertices in a managed proxy derived from
 * VertexStreamProxy. It is built only from an existing native pointer. Dispose runs this class's
 * release hook and then the base Dispose with the same flag, using try/finally so the base cleanup
 * happens even if the hook throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A vertex stream for vertices from the VertexPosition class
    /// </summary>
    internal class VertexStreamPositionProxy : VertexStreamProxy
    {
        #region Construction
        /// <summary>
        /// Reinterprets the native position stream pointer as the base stream type so the base
        /// proxy can store it.
        /// </summary>
        internal unsafe VertexStreamPositionProxy(DirectContext3DVertexStreamPosition* @object) : base((DirectContext3DVertexStream*)@object)
        {
        } 
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release comes before SuppressFinalize, so a throwing release keeps the finalizer
            // active.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Has no body here; an override receives true on explicit disposal and false otherwise.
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
                // The non-disposing branch calls only the release hook and does not suppress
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
