/*
 * Wraps a native vertex stream for position-and-normal vertices in a managed proxy derived from
 * VertexStreamProxy. It only adopts an existing native pointer. Disposal calls the overridable
 * release hook and then hands the same flag to the base Dispose, inside try/finally so the base
 * step still runs if the hook throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A vertex stream for vertices from the VertexPositionNormal class
    /// </summary>
    internal class VertexStreamPositionNormalProxy : VertexStreamProxy
    {
        #region Construction

        /// <summary>
        /// Casts the native position-normal stream pointer to the base stream type for the base
        /// constructor.
        /// </summary>
        internal unsafe VertexStreamPositionNormalProxy(DirectContext3DVertexStreamPositionNormal* @object) : base((DirectContext3DVertexStream*)@object)
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize runs only after the release returns, so a failed release leaves
            // finalization registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty by default; an override is told through the flag whether disposal is explicit
        /// (true) or comes from finalization (false).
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
                // The finally block makes the base disposal run even when the release step throws.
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
