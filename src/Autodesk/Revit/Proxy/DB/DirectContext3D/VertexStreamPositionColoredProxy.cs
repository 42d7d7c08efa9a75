/*
 * Wraps a native vertex stream for position-and-color vertices in a managed proxy derived from
 * VertexStreamProxy. It is created only from an existing native pointer. Dispose calls the
 * overridable release hook and then the base Dispose with the same flag, so cleanup moves from
 * this subclass up to the base even if the hook throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A vertex stream for vertices from the VertexPositionColored class
    /// </summary>
    internal class VertexStreamPositionColoredProxy : VertexStreamProxy
    {
        #region Construction
        /// <summary>
        /// Reinterprets the native colored-vertex stream pointer as the base stream type so the
        /// base proxy can hold it.
        /// </summary>
        internal unsafe VertexStreamPositionColoredProxy(DirectContext3DVertexStreamPositionColored* @object) : base((DirectContext3DVertexStream*)@object)
        {
        } 
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize follows the release, so a throwing release leaves finalization in
            // place.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty by default; an override receives true from explicit disposal and false from the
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
                // The try/finally guarantees base.Dispose(true) runs even if __Dispose__ throws.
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
