/*
 * Wraps a native triangle index in a managed proxy derived from IndexPrimitiveProxy. It either
 * adopts an existing native pointer or builds one from three vertex indices through Create.
 * Disposal runs the overridable release hook and then passes the same flag to the base Dispose,
 * using try/finally so the base cleanup runs even if the release throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// An index for an individual triangle
    /// </summary>
    internal partial class IndexTriangleProxy : IndexPrimitiveProxy
    {
        #region Construction
        /// <summary>
        /// Adopts an existing native triangle index; the pointer is reinterpreted as the primitive
        /// base type.
        /// </summary>
        internal unsafe IndexTriangleProxy(DirectContext3DIndexTriangle* @object) : base((DirectContext3DIndexPrimitive*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a triangle index
        /// </summary>
        /// <param name="index0">First index of triangle</param>
        /// <param name="index1">Second index of triangle</param>
        /// <param name="index2">Third index of triangle</param>
        internal unsafe IndexTriangleProxy(int index0, int index1, int index2) : base((DirectContext3DIndexPrimitive*)IndexTriangleProxy.Create(index0, index1, index2))
        {
        }
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize runs only after a successful release, so an exception leaves
            // finalization registered.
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
                // The finally block guarantees base.Dispose(true) runs even when the release step
                // throws.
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
