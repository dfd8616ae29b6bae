/*
 * Carries the IAppInstall contract across an add-in isolation boundary in both directions. On the
 * calling side, IAppInstallGeneratedAdapter implements IAppInstall by forwarding each member to an
 * IAppInstallGeneratedRemoteObject, and that object forwards to the real IAppInstall on the other
 * side. An async call sends a completion source across, and the remote side completes it. Progress
 * reporters are wrapped on each hop so that reports flow back to the caller. Event subscription
 * takes two hops: the adapter wraps each caller handler in a
 * CanExecuteChangedIAppInstallEventGeneratedRemoteObject, and the remote object wraps that in a
 * CanExecuteChangedIAppInstallEventGeneratedAdapter whose Handler is attached to the real event,
 * so a raise travels back through Invoke to the original delegate.
 */
using System.Linq;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Lives next to the real IAppInstall. Its Handler is attached to the real CanExecuteChanged
    /// event and passes each raise on to the event remote object that the adapter side created for
    /// one caller handler.
    /// </summary>
    public class CanExecuteChangedIAppInstallEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIAppInstallEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Keeps a lifetime token on the wrapped event object for as long as this subscription
        /// exists. The handle stays null when no wrapped object is given.
        /// </summary>
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIAppInstallEventGeneratedAdapter(CanExecuteChangedIAppInstallEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
        }

        /// <summary>
        /// The real sender is dropped and only the args cross. The receiving Invoke substitutes the
        /// caller-side adapter as sender. This throws NullReferenceException if the object was
        /// built with a null wrapped object.
        /// </summary>
        public void Handler(object sender, global::System.EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    /// <summary>
    /// Caller-side implementation of IAppInstall. Its members forward to _remoteObject, and it
    /// holds a ContractHandle on that object until Destroy or finalization releases it.
    /// </summary>
    public class IAppInstallGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IAppInstallGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each caller handler to the remote event object created for it, so remove can find
        /// the same instance. A handler that is already subscribed is not added a second
        /// time.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.EventHandler, CanExecuteChangedIAppInstallEventGeneratedRemoteObject> _CanExecuteChangedIAppInstallDictionary = new global::System.Collections.Generic.Dictionary<global::System.EventHandler, CanExecuteChangedIAppInstallEventGeneratedRemoteObject>();

        public IAppInstallGeneratedAdapter(IAppInstallGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null and makes IsGeneratedPipeElementValid
            // false. Destroy tolerates the null handle because the exception from disposing it is
            // caught.
            _handle = remoteObject != null ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// The returned task completes when the remote side signals the completion source. If the
        /// adapter was destroyed, the null reference is caught and the method returns a task
        /// faulted with the error.
        /// </summary>
        public global::System.Threading.Tasks.Task InstallAppAsync(global::System.IO.Stream app, global::System.IProgress<int> progress)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> tcs = null;
                // The completion source is created on this side and handed across. Its task is the
                // one the caller awaits, returned typed as a plain Task even though the source
                // carries bool.
                tcs = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A null progress stays null. Otherwise the caller's IProgress is wrapped in a
                // remote object so the other side can report back into it. The stream is passed as
                // it is.
                _remoteObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), tcs);
                return tcs.Task;
            }
            catch (global::System.NullReferenceException e)
            {
                // Only NullReferenceException becomes a faulted task. Any other exception from the
                // remote call reaches the caller synchronously.
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }

        public string[] GetFileExtensions()
        {
            // A plain synchronous pass-through with no catch. After Destroy, the
            // NullReferenceException reaches the caller directly.
            return _remoteObject.GetFileExtensions_736957165();
        }

        /// <summary>
        /// Follows the same pattern as InstallAppAsync, except that the completion source carries
        /// the AppCheckResult that becomes the task's result.
        /// </summary>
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

        /// <summary>
        /// Both accessors go straight to the remote object. The remote side copies the array before
        /// storing it on the real object.
        /// </summary>
        public global::System.Collections.Generic.KeyValuePair<string, string>[] Headers { get { return _remoteObject.Headers; } set { _remoteObject.Headers = value; } }
        public event global::System.EventHandler CanExecuteChanged
        {
            add
            {
                // Because a duplicate delegate is ignored, subscribing the same handler twice and
                // then unsubscribing once removes it completely.
                if (_CanExecuteChangedIAppInstallDictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIAppInstallEventGeneratedRemoteObject remoteEvent = new CanExecuteChangedIAppInstallEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The entry is added before the remote registration is attempted, so it stays in
                // the dictionary whatever that call does.
                _CanExecuteChangedIAppInstallDictionary.Add(value, remoteEvent);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIAppInstallEvent(remoteEvent));
            }
            remove
            {
                CanExecuteChangedIAppInstallEventGeneratedRemoteObject remoteEvent;
                // TryGetValue leaves remoteEvent null for an unknown handler, so removing a
                // handler that was never added does nothing.
                _CanExecuteChangedIAppInstallDictionary.TryGetValue(value, out remoteEvent);
                if (remoteEvent == null)
                {
                    return;
                }
                // The event is unregistered remotely first. Then the local entry is dropped and
                // the event object is disposed, which clears its handler so that a late raise does
                // nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIAppInstallEvent(remoteEvent));
                _CanExecuteChangedIAppInstallDictionary.Remove(value);
                global::System.IDisposable disp = remoteEvent;
                if (disp != null)
                    disp.Dispose();
            }
        }
        public bool CanExecute { get { return _remoteObject.CanExecute; } }
        public string Name { get { return _remoteObject.Name; } }
        /// <summary>
        /// Returns false once Destroy has cleared _remoteObject, or when the adapter was built with
        /// null.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the contract handle and drops the remote reference. Afterwards
        /// IsGeneratedPipeElementValid is false and the async methods return faulted tasks.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // A null handle, or any failure while releasing it, is swallowed so that the
                // remote reference is still cleared below.
                _handle.Dispose();
            }
            catch (global::System.Exception e)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalization runs the same release as Destroy, so the handle's lifetime token is given
        /// up even when Destroy is never called explicitly.
        /// </summary>
        ~IAppInstallGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// One instance is created by the adapter for each distinct caller handler and passed to the
    /// remote object. Invoke calls that handler with the adapter as sender.
    /// </summary>
    public class CanExecuteChangedIAppInstallEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable
    {
        private IAppInstallGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.EventHandler _eventHandler;

        public CanExecuteChangedIAppInstallEventGeneratedRemoteObject(IAppInstallGeneratedAdapter wrappedObject, global::System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(global::System.EventArgs args)
        {
            // The handler is copied to a local so that Dispose clearing the field between the
            // check and the call cannot produce a null invocation.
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
        /// On the disposing path it clears the handler and the adapter reference, then unregisters
        /// this object from its remoting lease. A missing lease or a failed unregister is ignored.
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

    /// <summary>
    /// Wraps the real IAppInstall on its own side and exposes it in a form the adapter can call
    /// across the boundary. Async members hand the real task and the caller's completion source to
    /// the cross-boundary executer.
    /// </summary>
    public class IAppInstallGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each event object received from the adapter side to the handler adapter attached to
        /// the real event, so unregistering detaches the same Handler delegate. Dictionary.Add
        /// would throw on a second registration of the same object, but the adapter registers each
        /// one only once.
        /// </summary>
        private readonly global::System.Collections.Generic.Dictionary<CanExecuteChangedIAppInstallEventGeneratedRemoteObject, CanExecuteChangedIAppInstallEventGeneratedAdapter> _CanExecuteChangedIAppInstallDictionary = new global::System.Collections.Generic.Dictionary<CanExecuteChangedIAppInstallEventGeneratedRemoteObject, CanExecuteChangedIAppInstallEventGeneratedAdapter>();

        public IAppInstallGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // serviceLibrary must not be null, because its DispatcherService is read straight
            // away.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void InstallAppAsync(global::System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            // The real InstallAppAsync runs inside ExecuteTask together with completionSource, and
            // that is where the caller's task gets its outcome. The incoming progress object is
            // wrapped back into an IProgress for the real implementation.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        public string[] GetFileExtensions_736957165()
        {
            return _baseObject.GetFileExtensions();
        }

        public void CheckAppAsync(global::System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.AppCheckResult> completionSource)
        {
            // Uses the same relay as InstallAppAsync, with AppCheckResult as the value carried
            // back to the caller.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// The setter stores a ToArray copy, so later changes to the array the caller passed in do
        /// not reach the real object. A null value stays null.
        /// </summary>
        public global::System.Collections.Generic.KeyValuePair<string, string>[] Headers { get { return _baseObject.Headers; } set { _baseObject.Headers = value != null ? value.ToArray() : null; } }
        public void RegisterCanExecuteChangedIAppInstallEvent(CanExecuteChangedIAppInstallEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIAppInstallEventGeneratedAdapter adapter = new CanExecuteChangedIAppInstallEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIAppInstallDictionary.Add(eventGeneratedRemoteObject, adapter);
            // The handler is attached only after the entry is stored, so Unregister can look up
            // and detach exactly this Handler delegate.
            _baseObject.CanExecuteChanged += adapter.Handler;
        }

        public void UnregisterCanExecuteChangedIAppInstallEvent(CanExecuteChangedIAppInstallEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIAppInstallEventGeneratedAdapter adapter;
            // An unknown event object leaves adapter null, and the method returns without touching
            // the real event.
            _CanExecuteChangedIAppInstallDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
                return;

            _baseObject.CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedIAppInstallDictionary.Remove(eventGeneratedRemoteObject);
        }
        public bool CanExecute { get { return _baseObject.CanExecute; } }
        public string Name { get { return _baseObject.Name; } }
        public bool IsGeneratedPipeElementValid()
        {
            // Returns false only when the object was built with a null base object. Nothing here
            // clears _baseObject later.
            return (object)_baseObject != null;
        }

        /// <summary>
        /// Runs when the last lifetime token on this object is revoked. After the base handling, it
        /// unregisters the object from its lease and then calls the lease's non-public Cancel
        /// method, if one exists.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var liftime = (global::System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (liftime == null)
                return;

            try
            {
                liftime.Unregister(this);
            }
            catch { }
            // The method is found by name alone and invoked with no arguments. FirstOrDefault
            // yields null when the lease type has no such method, and then the call is skipped.
            var setting = liftime.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
            if (setting != null)
                setting.Invoke(liftime, null);
        }

    }
}
