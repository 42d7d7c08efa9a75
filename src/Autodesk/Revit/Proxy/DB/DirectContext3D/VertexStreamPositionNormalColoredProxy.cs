/*
 * Wraps a native vertex stream for vertices with position, normal and color in a managed proxy
 * derived from VertexStreamProxy. It can only be built from an existing native pointer. On
 * disposal the overridable release hook runs first, and the base Dispose then runs with the same
 * flag from a finally block, so base cleanup happens even when the hook fails.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.DirectContext3D
{
    /// <summary>
    /// A vertex stream for vertices from the VertexPositionNormalColored class
    /// </summary>
    internal class VertexStreamPositionNormalColoredProxy : VertexStreamProxy
    {
        #region Construction

        /// <summary>
        /// The native stream pointer is reinterpreted as the base stream type, with no conversion.
        /// </summary>
        internal unsafe VertexStreamPositionNormalColoredProxy(DirectContext3DVertexStreamPositionNormalColored* @object) : base((DirectContext3DVertexStream*)@object)
        {
        }


        #endregion

        #region Private functions

        /* Internal functions */
        private void __Dispose__()
        {
            // Release precedes SuppressFinalize, so an exception during release keeps the
            // finalizer registered.
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }
        private void __Finalise__()
        {
            ReleaseUnmanagedResources(false);
        }
        /// <summary>
        /// No body at this level; an override sees true for explicit disposal and false for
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
