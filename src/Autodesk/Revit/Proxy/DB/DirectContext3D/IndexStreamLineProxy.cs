/*
 * Wraps a native line index stream in a managed proxy derived from IndexStreamProxy. It only
 * adopts an existing native pointer. Disposal calls the overridable release hook and then hands
 * the same flag to the base Dispose, inside try/finally so the base step runs even when the
 * release fails.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index stream for lines
    /// </summary>
    internal class IndexStreamLineProxy : IndexStreamProxy
    {
        #region Construction

        /// <summary>
        /// The native stream pointer is reinterpreted as the base stream type, with no conversion.
        /// </summary>
        internal unsafe IndexStreamLineProxy(DirectContext3DIndexStreamLine* @object) : base((DirectContext3DIndexStream*)@object)
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release first, then SuppressFinalize, so an exception during release keeps the
            // finalizer registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// No body at this level; an override is told whether disposal was explicit (true) or came
        /// from finalization (false).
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
                // The non-disposing branch calls only the release hook, without suppressing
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
