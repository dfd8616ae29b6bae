/*
 * Receives PropertyChanged notifications from the remote side and raises them on one local
 * handler, with the IDeviceConnectionService3 adapter as sender. The adapter creates one of these
 * for each subscribed handler and disposes it when the handler is removed.
 */
using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IDeviceConnectionService3GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject(IDeviceConnectionService3GeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// The sender is the local adapter rather than the object that raised the change on the
        /// remote side.
        /// </summary>
        public void Invoke(PropertyChangedEventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing the handler makes any Invoke that still arrives a no-op. The object then stops
        /// sponsoring its remoting lease, ignoring failures, and returns early when there is no
        /// lease.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;

                var lifeTimeService = (ILease)this.GetLifetimeService();
                if (lifeTimeService == null) return;
                try
                {
                    lifeTimeService.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
}
