/*
 * Wraps a native line index in a managed proxy derived from IndexPrimitiveProxy. It either adopts
 * an existing native pointer or builds a new one from two vertex indices through Create. Disposal
 * runs this class's release hook first and then passes the same flag to the base Dispose, whether
 * disposal is explicit or comes from finalization.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index for an individual line
    /// </summary>
    internal partial class IndexLineProxy : IndexPrimitiveProxy
    {
        #region Construction
        /// <summary>
        /// Adopts an existing native line index. The pointer is only reinterpreted as the primitive
        /// base type, with no conversion, so the base proxy can hold it.
        /// </summary>
        internal unsafe IndexLineProxy(DirectContext3DIndexLine* @object) : base((DirectContext3DIndexPrimitive*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a line index
        /// </summary>
        /// <param name="index0">First index of line</param>
        /// <param name="index1">Second index of line</param>
        internal unsafe IndexLineProxy(int index0, int index1) : base((DirectContext3DIndexPrimitive*)IndexLineProxy.Create(index0, index1))
        {
        }

        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release runs before SuppressFinalize, so if the release throws, the finalizer stays
            // registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Passes false, matching the non-disposing branch of Dispose, so an override can tell this
        /// path apart from explicit disposal.
        /// </summary>
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// The body is empty, so by default this level releases nothing. An override gets true from
        /// explicit disposal and false from the finalization path.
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
                // The try/finally makes base.Dispose(true) run even when __Dispose__ throws.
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
                // In the finalization branch only the release hook runs, and SuppressFinalize is
                // not called.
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
