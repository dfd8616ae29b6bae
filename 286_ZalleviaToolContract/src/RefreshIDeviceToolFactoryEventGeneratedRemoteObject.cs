/*
 * Carries one subscriber's Refresh delegate across the boundary. The implementing side calls
 * Invoke, which raises the delegate with the IDeviceToolFactoryGeneratedAdapter as sender.
 * Dispose, called when the subscriber is removed, clears the delegate and adapter and unregisters
 * the remoting lease.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Tool.Contract
{
    public class RefreshIDeviceToolFactoryEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IDeviceToolFactoryGeneratedAdapter _wrappedObject;

        private ServiceTypeLibrary _serviceLibrary;

        private EventHandler<EmbeddedDeviceToolManifest> _eventHandler;

        public RefreshIDeviceToolFactoryEventGeneratedRemoteObject(IDeviceToolFactoryGeneratedAdapter wrappedObject, EventHandler<EmbeddedDeviceToolManifest> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EmbeddedDeviceToolManifest args)
        {
            // After Dispose the handler is null, so any late call from the other side does
            // nothing.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Only the explicit Dispose() call reaches this, since it is the only caller
                // passing disposing as true.
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease == null)
                {
                    return;
                }

                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
}
