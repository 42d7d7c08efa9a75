/*
 * Wraps a native point index stream in a managed proxy derived from IndexStreamProxy. It is built
 * only from an existing native pointer. Dispose runs this class's release hook and then the base
 * Dispose with the same flag, so cleanup moves from this subclass up to the base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index stream for individual points
    /// </summary>
    internal class IndexStreamPointProxy : IndexStreamProxy
    {
        #region Construction

        /// <summary>
        /// Reinterprets the native point stream pointer as the base stream type so the base proxy
        /// can hold it.
        /// </summary>
        internal unsafe IndexStreamPointProxy(DirectContext3DIndexStreamPoint* @object) : base((DirectContext3DIndexStream*)@object)
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize follows the release, so finalization stays registered if the
            // release throws.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty by default; an override gets true on explicit disposal and false from the
        /// finalization path.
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
                // The try/finally makes base.Dispose(true) run even if __Dispose__ throws.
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
