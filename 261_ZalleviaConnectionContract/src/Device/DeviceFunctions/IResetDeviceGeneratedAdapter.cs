// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Caller-side proxy for an IResetDevice behind an IResetDeviceGeneratedRemoteObject. Every
    /// member forwards to _remoteObject. The async reset returns through a completion source that
    /// the remote side fills, and each CanExecuteChanged subscription is wrapped in an event remote
    /// object so the other side can raise it.
    /// </summary>
    public class IResetDeviceGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDevice, Zallevia.Connection.Contract.Device.IDeviceFunction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed delegate to the wrapper that was registered remotely, so remove can
        /// unregister that same wrapper. There is at most one entry per distinct delegate.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject> _CanExecuteChangedIResetDeviceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject>();

        public IResetDeviceGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle keeps the remote object alive while this adapter exists. A null remote
            // object gets no handle.
            _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }

        public System.Threading.Tasks.Task ResetDeviceAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource = null;

                // The completion source is created with the service library and passed to the
                // remote call, which completes it. The Task handed back is that source's Task.
                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);
                _remoteObject.ResetDeviceAsync(completionSource);


                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                // A NullReferenceException, for example when Destroy has already set _remoteObject
                // to null, is returned as a faulted Task instead of being thrown. Other exceptions
                // still propagate synchronously.
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                // Adding the same delegate a second time is ignored. The delegate therefore runs
                // once per raise, and a single remove detaches it.
                if(_CanExecuteChangedIResetDeviceDictionary.ContainsKey(value))
                    return;
                // The wrapper is given this adapter as the sender that subscribers will receive.
                var wrappedEvent = new Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIResetDeviceDictionary.Add(value, wrappedEvent);
                // The local entry is recorded before the remote registration, so a later remove
                // can find the wrapper even if the registration call inside Env.SafeInvoke did not
                // complete.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=>_remoteObject.RegisterCanExecuteChangedIResetDeviceEvent(wrappedEvent));
            }
            remove
            {
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject wrappedEvent;
                _CanExecuteChangedIResetDeviceDictionary.TryGetValue(value, out wrappedEvent);

                // Removing a delegate that was never added does nothing.
                if(wrappedEvent == null)
                    return;

                // The order is: unregister remotely, drop the local entry, then dispose the
                // wrapper. After that, a late Invoke on the wrapper calls nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=>_remoteObject.UnregisterCanExecuteChangedIResetDeviceEvent(wrappedEvent));
                _CanExecuteChangedIResetDeviceDictionary.Remove(value);
                (wrappedEvent as System.IDisposable)?.Dispose();
            }
        }

        public System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
        {
            get
            {
                return _remoteObject.Headers;
            }
            set
            {
                _remoteObject.Headers = value;
            }
        }

        public System.Boolean CanExecute
        {
            get
            {
                return _remoteObject.CanExecute;
            }
        }

        public System.String Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        /// <summary>
        /// True until Destroy clears _remoteObject.
        /// </summary>
        public System.Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // Disposing the handle releases its lifetime token on the remote object. Any
                // exception is swallowed, and _remoteObject is cleared either way, so later member
                // calls hit a null reference.
                _handle?.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~IResetDeviceGeneratedAdapter()
        {
            // If the adapter is collected without Destroy having been called, the finalizer still
            // releases the handle.
            Destroy();
        }
    }
    
}
