// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Carries one subscriber's EventHandler across the boundary. When invoked, it calls that
    /// delegate with the IRscLicenseHandlingFunctionGeneratedAdapter it was created with as sender,
    /// so subscribers never see the object that raised the event.
    /// </summary>
    public class CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;

        public CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject(
            Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedAdapter wrappedObject,
            System.EventHandler eventHandler,
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // The null-conditional call makes Invoke a no-op after Dispose has cleared the
            // handler.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After both references are dropped, neither the subscriber nor the adapter is
                // reachable from this object.
                _eventHandler = null;
                _wrappedObject = null;

                // Unregisters this object as a sponsor of its own lease if it has one. Exceptions
                // from Unregister are swallowed so the rest of Dispose is unaffected.
                var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                try
                {
                    lifetime?.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
}
