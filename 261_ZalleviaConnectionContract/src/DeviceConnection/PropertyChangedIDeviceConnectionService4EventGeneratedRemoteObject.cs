/*
 * Carries one caller's PropertyChanged handler across the add-in boundary as a ContractBase. The
 * other side calls Invoke with the event arguments, and the handler runs with the
 * IDeviceConnectionService4GeneratedAdapter as sender, so subscribers see the event coming from
 * the adapter they subscribed to. Dispose clears both references and unregisters this object from
 * its remoting lease.
 */
using System;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IDeviceConnectionService4GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        public PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject(IDeviceConnectionService4GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // After Dispose has cleared the handler, an Invoke that still arrives does nothing.
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, args);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work. The references are cleared before the lease is
        /// touched, so later events are dropped even when no lease exists.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {

                _eventHandler = null;
                _wrappedObject = null;

                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
                if (lease == null) return;

                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                    // Sometimes, e.g. when the AddInHost crashes, then it is already unregistered. We will suppress this exception here.
                }
            }
        }
    }
}
