// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Wraps one subscriber's EventHandler so that the other side of the boundary can raise it. The
    /// delegate is called with the IResetDeviceGeneratedAdapter passed in as sender, not with the
    /// object that raised the event.
    /// </summary>
    public class CanExecuteChangedIResetDeviceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;

        public CanExecuteChangedIResetDeviceEventGeneratedRemoteObject(
            Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedAdapter wrappedObject,
            System.EventHandler eventHandler,
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // Once Dispose has cleared _eventHandler, Invoke does nothing instead of throwing.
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
                // Clearing both references detaches the subscriber and the adapter, so any later
                // Invoke reaches no one.
                _eventHandler = null;
                _wrappedObject = null;

                // Removes this object as a sponsor of its remoting lease when a lease exists. Any
                // exception from Unregister is ignored so that Dispose does not fail on it.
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
