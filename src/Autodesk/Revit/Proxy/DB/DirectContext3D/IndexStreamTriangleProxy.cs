/*
 * Wraps a native triangle index stream in a managed proxy derived from IndexStreamProxy. It can
 * only be created from an existing native pointer. On disposal the overridable release hook runs
 * first, and the base Dispose then runs with the same flag from a finally block, so the base step
 * happens even when the release throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index stream for triangles
    /// </summary>
    internal class IndexStreamTriangleProxy : IndexStreamProxy
    {
        #region Construction

        /// <summary>
        /// The native triangle stream pointer is cast to the base stream type; no data is
        /// converted.
        /// </summary>
        internal unsafe IndexStreamTriangleProxy(DirectContext3DIndexStreamTriangle* @object) : base((DirectContext3DIndexStream*)@object)
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release comes before SuppressFinalize, so a failed release leaves the finalizer
            // active.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Has no body here; an override sees true for explicit disposal and false for
        /// finalization.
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
                // Only the release hook runs before the base call; finalization is not suppressed
                // on this path.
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
