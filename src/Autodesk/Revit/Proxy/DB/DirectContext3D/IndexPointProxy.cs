/*
 * Wraps a native single-point index in a managed proxy derived from IndexPrimitiveProxy. It either
 * adopts an existing native pointer or builds one from one vertex index through Create. Disposal
 * first calls the overridable release hook and then always passes the same disposing flag to the
 * base class.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index for an individual point
    /// </summary>
    internal partial class IndexPointProxy : IndexPrimitiveProxy
    {
        #region Construction
        /// <summary>
        /// Adopts an existing native point index by reinterpreting its pointer as the primitive
        /// base type.
        /// </summary>
        internal unsafe IndexPointProxy(DirectContext3DIndexPoint* @object) : base((DirectContext3DIndexPrimitive*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a single point index
        /// </summary>
        /// <param name="index">Index of the point</param>
        internal unsafe IndexPointProxy(int index) : base((DirectContext3DIndexPrimitive*)IndexPointProxy.Create(index))
        {
        }
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize comes after the release, so a throwing release leaves finalization
            // in place.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty by default; an override receives true from explicit disposal and false otherwise.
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
                // The finally block makes the base cleanup run even when the release step throws.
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
