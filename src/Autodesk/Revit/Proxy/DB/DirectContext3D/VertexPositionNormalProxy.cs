/*
 * Wraps a native vertex that holds a position and a normal in a managed proxy derived from
 * VertexProxy. It either adopts an existing native pointer or builds one through Create from two
 * XYZProxy values, the position first and then the normal. Disposal calls the overridable release
 * hook and then hands the same flag to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A position and normal vertex
    /// </summary>
    internal partial class VertexPositionNormalProxy : VertexProxy
    {
        #region Construction
        /// <summary>
        /// Adopts an existing native position-normal vertex by reinterpreting its pointer as the
        /// base vertex type.
        /// </summary>
        internal unsafe VertexPositionNormalProxy(DirectContext3DVertexPositionNormal* @object) : base((DirectContext3DVertex*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a position and normal vertex
        /// </summary>
        /// <param name="position">The position of the vertex</param>
        /// <param name="normal">The normal at the vertex</param>
        internal unsafe VertexPositionNormalProxy(XYZProxy position, XYZProxy normal) : base((DirectContext3DVertex*)VertexPositionNormalProxy.Create(position, normal))
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // SuppressFinalize comes after the release, so an exception there leaves finalization
            // registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty by default; an override gets true on explicit disposal and false otherwise.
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
                // The finally block makes base.Dispose(true) run even when the release fails.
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
