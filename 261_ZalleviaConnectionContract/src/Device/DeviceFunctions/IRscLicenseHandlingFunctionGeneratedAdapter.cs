// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Caller-side proxy for an IRscLicenseHandlingFunction behind an
    /// IRscLicenseHandlingFunctionGeneratedRemoteObject. Each async method builds a completion
    /// source, hands it to the remote object together with a fresh Guid and the token's current
    /// cancellation state, and links later cancellation of the token to a remote Cancel for that
    /// Guid. Properties, Dispose and event subscriptions forward to _remoteObject, and events are
    /// wrapped so the other side can raise them.
    /// </summary>
    public class IRscLicenseHandlingFunctionGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunction, Zallevia.Connection.Contract.Device.IDeviceFunction, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// One wrapper per distinct subscribed delegate. remove uses this map to unregister and
        /// dispose the same wrapper that add registered remotely.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject> _CanExecuteChangedIRscLicenseHandlingFunctionDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject>();

        public IRscLicenseHandlingFunctionGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Holding the handle keeps the remote object alive until Destroy or the finalizer
            // disposes it. No handle is created for a null remote object.
            _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }

        /// <summary>
        /// Returns a faulted Task once Destroy has cleared the remote object.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]> GetContainerInformationAsync(System.Threading.CancellationToken ct)
        {
            // Every async method here follows one pattern: create a Guid, sample the token, create
            // the completion source, make the remote call, register for cancellation unless the
            // token was already cancelled, then return the source's Task.
            try
            {
                // The Guid names this single call on the remote side. If two calls share one
                // token, each registers its own Guid, so cancelling that token sends Cancel(g1)
                // and Cancel(g2), one per outstanding call.
                var cancellationTokenGuid = System.Guid.NewGuid();
                // The token's state is read once and passed to the remote call. The same value
                // then decides below whether a cancellation callback is registered.
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]> completionSource = null;

                // Compares the array type with FrameworkElement. For LicenseContainerInfo[] this
                // is false, so a GeneratedTypesCompletionSource is created.
                if(typeof(Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]) == typeof(System.Windows.FrameworkElement))
                {
                    completionSource = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]>(_serviceLibrary);
                }
                else
                {
                    completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]>(_serviceLibrary);
                }
                // The remote call is made before the cancellation callback is registered. This
                // means a Cancel for this Guid can only be sent after the remote side has received
                // the Guid.
                _remoteObject.GetContainerInformationAsync(completionSource, cancellationTokenGuid, isCancellationRequested);

                // When the token was already cancelled, no callback is registered. Registering on
                // a cancelled token would run the callback at once; the remote side is told
                // through isCancellationRequested instead.
                if(!isCancellationRequested)
                {
                    // If the token is cancelled between the earlier sample and this Register,
                    // CancellationToken runs the callback synchronously here, so Cancel is still
                    // sent for this Guid.
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // ContinueWith without options runs however the Task ends (result, fault or
                    // cancellation), so the registration is always released when the call
                    // finishes.
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]>(ex);
            }
        }

        /// <summary>
        /// containerId and firmCode are passed to the remote call unchanged. The Guid, cancellation
        /// and completion handling is the same as in GetContainerInformationAsync.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]> GetProductItemsAsync(System.String containerId, System.Int32 firmCode, System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]> completionSource = null;

                // False for LicenseProductItem[], so the GeneratedTypesCompletionSource branch is
                // used.
                if(typeof(Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]) == typeof(System.Windows.FrameworkElement))
                {
                    completionSource = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]>(_serviceLibrary);
                }
                else
                {
                    completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]>(_serviceLibrary);
                }
                // The completion source and Guid follow the container and firm arguments in the
                // remote call.
                _remoteObject.GetProductItemsAsync(containerId, firmCode, completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]>(ex);
            }
        }

        /// <summary>
        /// Has no FrameworkElement check; a GeneratedTypesCompletionSource is always used for the
        /// String result.
        /// </summary>
        public System.Threading.Tasks.Task<System.String> GetContextFileAsync(System.String containerId, System.Int32 firmCode, System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.String> completionSource = null;

                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.String>(_serviceLibrary);
                // The remote call fills the completion source, and the String it receives becomes
                // the Task result.
                _remoteObject.GetContextFileAsync(containerId, firmCode, completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<System.String>(ex);
            }
        }

        /// <summary>
        /// Uses a Boolean completion source, but callers receive it as a plain Task and can observe
        /// only how it completed.
        /// </summary>
        public System.Threading.Tasks.Task UpdateLicenseAsync(System.String file, System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource = null;

                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);
                // The file argument is forwarded unchanged alongside the Guid and the sampled
                // cancellation flag.
                _remoteObject.UpdateLicenseAsync(file, completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                // Only NullReferenceException becomes a faulted Task. Any other exception thrown
                // synchronously by the remote call propagates to the caller.
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        /// <summary>
        /// Same pattern; a faulted Task, not false, is returned after Destroy.
        /// </summary>
        public System.Threading.Tasks.Task<System.Boolean> IsConnectedAsync(System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource = null;

                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);
                _remoteObject.IsConnectedAsync(completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<System.Boolean>(ex);
            }
        }

        /// <summary>
        /// username and password are forwarded together in a single remote call. Cancellation works
        /// as in the other methods.
        /// </summary>
        public System.Threading.Tasks.Task ConnectAsync(System.String username, System.String password, System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource = null;

                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);
                // Cancel for this Guid can reach the remote side only after this call has been
                // made.
                _remoteObject.ConnectAsync(username, password, completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        /// <summary>
        /// Takes no arguments apart from the token and follows the same completion and cancellation
        /// steps.
        /// </summary>
        public System.Threading.Tasks.Task DisconnectAsync(System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var isCancellationRequested = ct.IsCancellationRequested;

                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource = null;

                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);
                // If _remoteObject is null, the NullReferenceException thrown here is caught below
                // and returned as a faulted Task.
                _remoteObject.DisconnectAsync(completionSource, cancellationTokenGuid, isCancellationRequested);

                if(!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public void Dispose()
        {
            // Forwards to Dispose_56182074 on the remote object. It neither disposes _handle nor
            // clears _remoteObject; Destroy does that. This call is not wrapped in a catch, so it
            // throws if Destroy has already run.
            _remoteObject.Dispose_56182074();
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                // A delegate that is already subscribed is not wrapped or registered again. One
                // remove is enough to detach it.
                if(_CanExecuteChangedIRscLicenseHandlingFunctionDictionary.ContainsKey(value))
                    return;
                // The wrapper holds this adapter as the sender passed to the subscriber on every
                // raise.
                var wrappedEvent = new Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.Add(value, wrappedEvent);
                // The local entry is added first, so remove can find the wrapper even if the
                // remote registration inside Env.SafeInvoke did not complete.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=>_remoteObject.RegisterCanExecuteChangedIRscLicenseHandlingFunctionEvent(wrappedEvent));
            }
            remove
            {
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject wrappedEvent;
                _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.TryGetValue(value, out wrappedEvent);

                // Removing an unknown delegate does nothing.
                if(wrappedEvent == null)
                    return;

                // The wrapper is unregistered remotely, dropped from the map, and then disposed,
                // which clears its handler so any late Invoke calls nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=>_remoteObject.UnregisterCanExecuteChangedIRscLicenseHandlingFunctionEvent(wrappedEvent));
                _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.Remove(value);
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
                // The array is passed to the remote object as given; a null value is allowed
                // through.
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

        public System.Boolean IsGeneratedPipeElementValid()
        {
            // True until Destroy clears _remoteObject.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // Releases the lifetime token on the remote object and swallows any exception.
                // _remoteObject is cleared regardless, so the async methods then return faulted
                // Tasks.
                _handle?.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~IRscLicenseHandlingFunctionGeneratedAdapter()
        {
            // Releases the handle when the adapter is collected without an explicit Destroy.
            Destroy();
        }
    }
    
}
