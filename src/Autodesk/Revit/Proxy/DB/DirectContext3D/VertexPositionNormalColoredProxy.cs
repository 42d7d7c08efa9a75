using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A position, normal and color vertex
    /// </summary>
    internal partial class VertexPositionNormalColoredProxy : VertexProxy
    {
        #region Construction

        /// <summary>
        /// Wraps an existing native vertex carrying position, normal and colour, and hands it to
        /// the base class as a generic vertex.
        /// </summary>
        internal unsafe VertexPositionNormalColoredProxy(DirectContext3DVertexPositionNormalColored* @object) : base((DirectContext3DVertex*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a position, normal and color vertex
        /// </summary>
        /// <param name="position">The position of the vertex</param>
        /// <param name="normal">The normal at the vertex</param>
        /// <param name="color">The color of the vertex</param>
        internal unsafe VertexPositionNormalColoredProxy(XYZProxy position, XYZProxy normal, ColorWithTransparencyProxy color) : base((DirectContext3DVertex *)VertexPositionNormalColoredProxy.Create(position, normal, color))
        {
        }
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Frees this level first, then suppresses finalization so native memory is not
            // released a second time by the finalizer.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            // Called from finalization with false, so managed references must not be used.
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// Empty hook for derived classes to free extra native data.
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
                // The finally block ensures the base vertex is disposed even if this level's
                // release fails.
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
                // Finalizer branch: unmanaged release only, then base cleanup in the finally
                // block.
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
