/*
 * Wraps a native ExternalGeometryId built from a string and owns it until it is released. Both
 * Dispose() and the finalizer go through Dispose(bool) into ReleaseUnmanagedResources(bool). An
 * explicit Dispose destroys the native object at once. Finalization instead hands it to the
 * discarded-objects hospice when one exists, or destroys it while Revit is exiting. After release
 * the pointer is set to null, so later release calls do nothing.
 */
using System;

namespace Autodesk.Revit.Proxy.DB
{
    internal unsafe class ExternalGeometryIdProxy : IDisposable
    {

        /// <summary>
        /// The native object this proxy owns; it is null once released.
        /// </summary>
        protected ExternalGeometryId* m_pOwnedObject;
        internal unsafe ExternalGeometryIdProxy(string externalGeometryId)
        {
            m_pOwnedObject = NativeMethods.ExternalGeometryId_Create(externalGeometryId);
        }

        #region Dispose pattern
        ~ExternalGeometryIdProxy() { Dispose(false); }
        private void ReleaseAllResources() { ReleaseUnmanagedResources(true); }
        private void ReleaseUnmanagedResources() { ReleaseUnmanagedResources(false); }

        internal virtual void ReleaseUnmanagedResources(bool disposing)
        {
            ExternalGeometryId* thisPtr = m_pOwnedObject;
            // A null pointer means the object was already released, so a repeated Dispose, or a
            // finalizer run after Dispose, returns without work.
            if (thisPtr != null)
            {
                if (disposing)
                {
                    // Managed code performs disposal
                    NativeMethods.ExternalGeometryId_Destroy(thisPtr);
                    UIFramework.EH.UnmanagedAllocationMonitor.__DoDisposeCheck(thisPtr);
                }
                else if (UIFramework.EH.ModelessHospice.get() != null)
                {
                    // Garbage collector performing disposal: hand the native
                    // object to the discarded objects hospice for deletion.
                    DiscardedObjectsHospice* hospice = ControlledApplicationProxy.GetDiscardedObjectsHospice(UIFramework.EH.ModelessHospice.get());
                    NativeMethods.DiscardedObjectsHospice_AddDiscardedObject(hospice, thisPtr);
                }
                else if (RevitPlugin.RevitIsExiting())
                {
                    // If we are the garbage collector and we are currently
                    // disposing before the modules exit processing, we can
                    // just delete ourselves.
                    if (thisPtr != null)
                    {
                        NativeMethods.ExternalGeometryId_Destroy(thisPtr);
                        UIFramework.EH.UnmanagedAllocationMonitor.__DoDisposeCheck(thisPtr);
                    }
                }
                // Cleared whichever branch ran, so a later call finds null and skips release.
                m_pOwnedObject = null;
            }
        }
        #endregion // Dispose pattern

        protected ExternalGeometryId* getNativeObject()
        {
            return m_pOwnedObject;
        }

        /// <summary>
        /// Returns the same pointer as getNativeObject but with internal access; the pointer is
        /// null after disposal.
        /// </summary>
        internal ExternalGeometryId* getNativeObjectAsExternalGeometryId()
        {
            return m_pOwnedObject;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseAllResources();
            else
                ReleaseUnmanagedResources();
        }
        public void Dispose()
        {
            Dispose(true);
            // The native object is already gone, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }
    }
}
