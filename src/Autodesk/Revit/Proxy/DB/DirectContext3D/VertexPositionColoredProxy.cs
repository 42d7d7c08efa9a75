/*
 * Wraps a native vertex that holds a position and a color in a managed proxy derived from
 * VertexProxy. It either adopts an existing native pointer or builds one through Create from an
 * XYZProxy position and a ColorWithTransparencyProxy color. Disposal runs this class's release
 * hook first and then the base Dispose with the same flag.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A position and color vertex
    /// </summary>
    internal partial class VertexPositionColoredProxy : VertexProxy
    {
        #region Construction
        /// <summary>
        /// Adopts an existing native colored vertex; the pointer is reinterpreted as the base
        /// vertex type, with no conversion.
        /// </summary>
        internal unsafe VertexPositionColoredProxy(DirectContext3DVertexPositionColored* @object) : base((DirectContext3DVertex*)@object)
        {
        }

        /// <summary>
        /// Construct an instance of a position and color vertex
        /// </summary>
        /// <param name="position">The position of the vertex</param>
        /// <param name="color">The color of the vertex</param>
        internal unsafe VertexPositionColoredProxy(XYZProxy position, ColorWithTransparencyProxy color) : base((DirectContext3DVertex*)VertexPositionColoredProxy.Create(position, color))
        {
        } 
        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release happens before SuppressFinalize, so a throwing release keeps the finalizer
            // in place.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// No body at this level; an override is told through the flag whether disposal is explicit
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
                // The try/finally makes the base disposal run even if the release hook throws.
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
