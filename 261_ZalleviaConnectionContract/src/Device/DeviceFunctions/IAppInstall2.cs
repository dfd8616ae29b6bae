/*
 * Carries the IAppInstall2 contract across an add-in boundary the same way the IAppInstall
 * pipeline does, adding cancellable async calls and Dispose. Each cancellable call creates a Guid
 * and snapshots whether the token is already cancelled, then sends both to the remote object with
 * a completion source. If the token is not yet cancelled, it is registered so that a later cancel
 * calls the remote Cancel with that Guid, and the registration is disposed when the task ends. For
 * events, the adapter wraps each caller handler in a
 * CanExecuteChangedIAppInstall2EventGeneratedRemoteObject.
 * CanExecuteChangedIAppInstall2EventGeneratedAdapter is the piece whose Handler pushes raises into
 * such an object.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Its Handler is the delegate attached to a real CanExecuteChanged event. It forwards each
    /// raise into the wrapped event object and drops the sender.
    /// </summary>
    public class CanExecuteChangedIAppInstall2EventGeneratedAdapter
    {
        private readonly CanExecuteChangedIAppInstall2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Keeps a lifetime token on the wrapped event object while this subscription exists. It
        /// stays null for a null wrapped object.
        /// </summary>
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIAppInstall2EventGeneratedAdapter(CanExecuteChangedIAppInstall2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
        }

        /// <summary>
        /// Only the args cross the boundary. This throws NullReferenceException if the object was
        /// built without a wrapped object.
        /// </summary>
        public void Handler(object sender, global::System.EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    /// <summary>
    /// Caller-side IAppInstall2 that forwards members to _remoteObject. Dispose forwards disposal
    /// across the boundary, while Destroy only releases the local handle and reference.
    /// </summary>
    public class IAppInstall2GeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2, global::System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IAppInstall2GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by the caller's delegate. A handler already present is ignored on add, and remove
        /// uses the stored event object to unregister and dispose.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.EventHandler, CanExecuteChangedIAppInstall2EventGeneratedRemoteObject> _CanExecuteChangedIAppInstall2Dictionary = new global::System.Collections.Generic.Dictionary<global::System.EventHandler, CanExecuteChangedIAppInstall2EventGeneratedRemoteObject>();

        public IAppInstall2GeneratedAdapter(IAppInstall2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object the handle is null and IsGeneratedPipeElementValid reports
            // false.
            _handle = remoteObject != null ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public global::System.Threading.Tasks.Task UninstallAppAsync(string identifier, global::System.Threading.CancellationToken ct)
        {
            try
            {
                // A fresh Guid is sent with the request and again with any later Cancel, so the
                // remote side can tell which call to cancel.
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                // A token that is already cancelled is reported once through isCanceled instead of
                // through a registration. For example, a cancelled token gives isCanceled true,
                // the call is still made, and no callback is registered.
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The call goes out before Register. If the token is cancelled between the
                // snapshot and Register, Register runs the callback at once, so Cancel still
                // follows the call.
                _remoteObject.UninstallAppAsync(identifier, tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // ContinueWith runs on any outcome, so the registration is always disposed
                    // once the task finishes and the token no longer holds the callback.
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }

        public global::System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]> GetInstalledAppsAsync(global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]> tcs = null;
                if ((typeof(Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]) == typeof(global::System.Windows.FrameworkElement)))
                    tcs = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]>(_serviceLibrary);
                else
                    tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]>(_serviceLibrary);
                // Takes no input besides the completion source and cancellation data. The AppInfo
                // array set on the completion source becomes the task's result.
                _remoteObject.GetInstalledAppsAsync(tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo[]>(e);
            }
        }
        public global::System.Threading.Tasks.Task InstallAppAsync(global::System.IO.Stream app, global::System.IProgress<int> progress, global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Combines the progress wrapping of the plain overload with the Guid and
                // isCanceled cancellation data of the other calls.
                _remoteObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        public global::System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult> CheckAppAsync(global::System.IO.Stream app, global::System.IProgress<int> progress, string sha512, global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult>(_serviceLibrary);
                // sha512 is passed across unchanged, alongside the stream and the wrapped
                // progress.
                _remoteObject.CheckAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), sha512, tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult>(e);
            }
        }

        public global::System.Threading.Tasks.Task<bool> IsConnectedAsync(global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Here the bool carried by the completion source is the task's own result. Methods
                // that return a plain Task expose their bool source only as a Task.
                _remoteObject.IsConnectedAsync(tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException<bool>(e);
            }
        }
        public global::System.Threading.Tasks.Task ConnectAsync(string username, string password, global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The credentials are forwarded as given, followed by the completion source and
                // the cancellation data.
                _remoteObject.ConnectAsync(username, password, tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }

        public global::System.Threading.Tasks.Task DisconnectAsync(global::System.Threading.CancellationToken ct)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool isCanceled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Uses the same cancellation pattern as the other token-taking calls, with no
                // other arguments.
                _remoteObject.DisconnectAsync(tcs, cancellationTokenGuid, isCanceled);
                if (!isCanceled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith((t) => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        /// <summary>
        /// The overload without a token creates no Guid and no registration, so the caller cannot
        /// cancel this call.
        /// </summary>
        public global::System.Threading.Tasks.Task InstallAppAsync(global::System.IO.Stream app, global::System.IProgress<int> progress)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), tcs);
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }

        public string[] GetFileExtensions()
        {
            // A synchronous pass-through with no catch, so after Destroy it throws
            // NullReferenceException directly.
            return _remoteObject.GetFileExtensions_736957165();
        }

        public global::System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult> CheckAppAsync(global::System.IO.Stream app, global::System.IProgress<int> progress)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult> tcs = null;
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult>(_serviceLibrary);
                _remoteObject.CheckAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), tcs);
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                return global::System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult>(e);
            }
        }

        public void Dispose()
        {
            // Disposal is forwarded through Dispose_56182074. It neither releases _handle nor
            // clears _remoteObject; Destroy does both.
            _remoteObject.Dispose_56182074();
        }
        /// <summary>
        /// Both accessors forward to the remote object with no copy made on this side.
        /// </summary>
        public global::System.Collections.Generic.KeyValuePair<string, string>[] Headers { get { return _remoteObject.Headers; } set { _remoteObject.Headers = value; } }
        public event global::System.EventHandler CanExecuteChanged
        {
            add
            {
                // Ignoring a delegate that is already present means one remove fully undoes any
                // number of adds of that delegate.
                if (_CanExecuteChangedIAppInstall2Dictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIAppInstall2EventGeneratedRemoteObject remoteEvent = new CanExecuteChangedIAppInstall2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The entry is stored before the remote registration is attempted, so it remains
                // whatever that call does.
                _CanExecuteChangedIAppInstall2Dictionary.Add(value, remoteEvent);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIAppInstall2Event(remoteEvent));
            }
            remove
            {
                CanExecuteChangedIAppInstall2EventGeneratedRemoteObject remoteEvent;
                // An unknown handler leaves remoteEvent null, so removing it does nothing.
                _CanExecuteChangedIAppInstall2Dictionary.TryGetValue(value, out remoteEvent);
                if (remoteEvent == null)
                {
                    return;
                }
                // The handler is unregistered remotely, then forgotten locally, and finally its
                // event object is disposed, which clears the handler so a late raise does nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIAppInstall2Event(remoteEvent));
                _CanExecuteChangedIAppInstall2Dictionary.Remove(value);
                global::System.IDisposable disp = remoteEvent;
                if (disp != null)
                    disp.Dispose();
            }
        }
        public bool CanExecute { get { return _remoteObject.CanExecute; } }
        public string Name { get { return _remoteObject.Name; } }
        /// <summary>
        /// Returns false after Destroy, or when the adapter was built with a null remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// After Destroy, calls that go through _remoteObject throw NullReferenceException; only
        /// the task-returning methods catch it and return a faulted task.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // A null handle or a failed release is swallowed so that the reference below is
                // still cleared.
                _handle.Dispose();
            }
            catch (global::System.Exception e)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs the same release as Destroy, so the lifetime token is given up even
        /// if Destroy is never called.
        /// </summary>
        ~IAppInstall2GeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// One instance is created per distinct caller handler. Invoke calls that handler with the
    /// IAppInstall2 adapter as sender.
    /// </summary>
    public class CanExecuteChangedIAppInstall2EventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable
    {
        private IAppInstall2GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.EventHandler _eventHandler;

        public CanExecuteChangedIAppInstall2EventGeneratedRemoteObject(IAppInstall2GeneratedAdapter wrappedObject, global::System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(global::System.EventArgs args)
        {
            // The local copy keeps a concurrent Dispose from nulling the field between the check
            // and the call.
            var handler = _eventHandler;
            if (handler != null)
                handler(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing clears the handler and adapter reference, then unregisters this object from
        /// its lease. A missing lease or a failed unregister is ignored.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var liftime = (global::System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if(liftime == null)
                    return;
                try
                {
                    liftime.Unregister(this);
                }
                catch { }
            }
        }
    }
}
