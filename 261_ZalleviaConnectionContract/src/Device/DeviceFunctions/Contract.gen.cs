/*
 * Bridges device functions across an add-in isolation boundary using System.AddIn pipeline types.
 * Remote objects derived from ContractBase wrap a real IAppInstall2 or IBackupRestore and forward
 * calls to it, while IBackupRestoreGeneratedAdapter implements IBackupRestore on the consumer side
 * and forwards to such a remote object. An async call crosses as a completion source that the
 * remote side hands, with the base call, to ExecuteTask, and progress reporters are wrapped on
 * each side. Cancellation crosses as a Guid that the remote side maps to a CancellationTokenSource
 * until the call ends. CanExecuteChanged subscriptions cross as one event remote object per
 * handler, which the remote side wraps in an event adapter subscribed to the base object's event.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Connection.Contract.Device;


/// <summary>
/// Forwards each call to the wrapped IAppInstall2, casting it to IAppInstall, IDeviceFunction or
/// IDisposable for members reached through those interfaces. Cancellable async calls are paired
/// with a caller Guid, so a later Cancel call on this object can reach the token the base method
/// received.
/// </summary>
public class IAppInstall2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
{
    /// <summary>
    /// Every call goes to this object; IsGeneratedPipeElementValid reports whether it is set.
    /// </summary>
    private IAppInstall2 _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Maps each registered event remote object to the adapter whose Handler is subscribed to the
    /// base event, so unregistering can detach that same delegate.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIAppInstall2EventGeneratedRemoteObject, CanExecuteChangedIAppInstall2EventGeneratedAdapter> _CanExecuteChangedIAppInstall2Dictionary  = new System.Collections.Generic.Dictionary<CanExecuteChangedIAppInstall2EventGeneratedRemoteObject, CanExecuteChangedIAppInstall2EventGeneratedAdapter>();
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    /// <summary>
    /// Holds the token source of each cancellable call still running, keyed by the caller's Guid.
    /// Every access locks the dictionary itself, because the removing continuation and Cancel can
    /// run on other threads than the call that added the entry.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();
    
    /// <summary>
    /// serviceLibrary must not be null, since its DispatcherService is read here; the library is
    /// also handed to each progress adapter this object creates.
    /// </summary>
    public IAppInstall2GeneratedRemoteObject(IAppInstall2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }
    
    /// <summary>
    /// With alreadyCancelled true, the base method gets a token that is cancelled from the start
    /// and the Guid is never recorded, so Cancel with it does nothing. Otherwise Cancel with the
    /// same Guid signals the token until the call ends.
    /// </summary>
    public void UninstallAppAsync(System.String identifier, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        // A new source per call, so cancelling one call leaves the token of every other call
        // untouched.
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            // Cancelled before the base method runs, so the base method sees an already cancelled
            // token.
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                // Dictionary.Add throws ArgumentException if the Guid is already present, for
                // example when a Guid is reused while an earlier call with it still runs; that
                // throw happens before the base method is called.
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        // The lambda captures the local token source, so the base method receives exactly the
        // token that Cancel signals through the dictionary.
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UninstallAppAsync(identifier, cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            // ContinueWith without options runs however the task ends, completed, faulted or
            // cancelled, so the entry is removed in each case. Example: a call with Guid G stores
            // G; Cancel(G) during the call cancels the token; once the task ends G is removed, and
            // a later Cancel(G) finds nothing and returns.
            t.ContinueWith(_ =>
            {
                // Same lock as the Add above and the lookup in Cancel.
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Same Guid and token handling as UninstallAppAsync; the base method gets only the token.
    /// </summary>
    public void GetInstalledAppsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<AppInfo[]> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetInstalledAppsAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Same Guid and token handling. A non-null progress is wrapped in an IProgressGeneratedAdapter
    /// so reports from the base object travel back through the remote progress object; a null
    /// progress stays null.
    /// </summary>
    public void InstallAppAsync(System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary), cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Like InstallAppAsync, with sha512 passed to the base check unchanged.
    /// </summary>
    public void CheckAppAsync(System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, System.String sha512, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<AppCheckResult> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary), sha512, cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Same Guid and token handling; the base result reaches the caller through completionSource.
    /// </summary>
    public void IsConnectedAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.IsConnectedAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// username and password go to the base method as received, alongside the per-call token.
    /// </summary>
    public void ConnectAsync(System.String username, System.String password, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(username, password, cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Same Guid and token handling as the other cancellable calls.
    /// </summary>
    public void DisconnectAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled )
    {
        var cancellationTokenSource = new System.Threading.CancellationTokenSource();
        
        if (alreadyCancelled)
        {
            cancellationTokenSource.Cancel();
        }
        else
        {
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }
        }
        
        var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisconnectAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);
        
        if (!alreadyCancelled)
        {
            t.ContinueWith(_ =>
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }
            });
        }
    }
    
    
    
    /// <summary>
    /// Overload without a Guid: the base method gets default(CancellationToken), which can never be
    /// cancelled, and no dictionary entry or continuation is made.
    /// </summary>
    public void InstallAppAsync(System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource )
    {
        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary), default(System.Threading.CancellationToken)), completionSource, _serviceLibrary);
    }
    
    
    
    /// <summary>
    /// Reached through the IAppInstall interface; the base object's array is returned as it is.
    /// </summary>
    public string[] GetFileExtensions_736957165()
    {
        return ((Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall)_baseObject).GetFileExtensions();
    }
    
    
    
    /// <summary>
    /// Passes default(string), which is null, as sha512, and a token that can never be cancelled.
    /// </summary>
    public void CheckAppAsync(System.IO.Stream app, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<AppCheckResult> completionSource )
    {
        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckAppAsync(app, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary), default(string), default(System.Threading.CancellationToken)), completionSource, _serviceLibrary);
    }
    
    
    
    /// <summary>
    /// Disposes the base object through IDisposable; the cast throws InvalidCastException if the
    /// base object does not implement it.
    /// </summary>
    public void Dispose_56182074()
    {
        ((System.IDisposable)_baseObject).Dispose();
    }
    
    
    
    public void RegisterCanExecuteChangedIAppInstall2Event(CanExecuteChangedIAppInstall2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
        // The adapter holds the event remote object, so a raise of the base event is forwarded
        // back to the subscriber's side.
        var eventHandlerWrapper = new CanExecuteChangedIAppInstall2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        // Registering the same event remote object twice makes Add throw ArgumentException before
        // a second handler is subscribed, so the base event carries at most one handler per remote
        // object.
        _CanExecuteChangedIAppInstall2Dictionary.Add(eventGeneratedRemoteObject, eventHandlerWrapper);
        ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecuteChanged += eventHandlerWrapper.Handler;
    }

    public void UnregisterCanExecuteChangedIAppInstall2Event(CanExecuteChangedIAppInstall2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
        CanExecuteChangedIAppInstall2EventGeneratedAdapter eventHandlerWrapper;
        // TryGetValue leaves eventHandlerWrapper null for an object never registered or already
        // removed, and those calls return without touching the base event.
        _CanExecuteChangedIAppInstall2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandlerWrapper);
    
        if (eventHandlerWrapper == null)
        {
            return;
        }
        
        ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecuteChanged -= eventHandlerWrapper.Handler;
        // Removed only after detaching, so the Handler taken off the base event is the one stored
        // at registration.
        _CanExecuteChangedIAppInstall2Dictionary.Remove(eventGeneratedRemoteObject);
    }

    /// <summary>
    /// The setter passes null through as null; otherwise ToArray copies the array, so the base
    /// object holds its own array and later changes to the incoming one do not reach it.
    /// </summary>
    public System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Headers;
        }
        set
        {
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Headers = value == null ? null : System.Linq.Enumerable.ToArray<System.Collections.Generic.KeyValuePair<string, string>>(value);
        }
    }
    
    /// <summary>
    /// Read from the base object on each access; nothing is cached.
    /// </summary>
    public System.Boolean CanExecute
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecute;
        }
    }

    public System.String Name
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Name;
        }
    }


    /// <summary>
    /// The lookup is done under the lock but the cancel outside it, so token callbacks, which
    /// Cancel runs synchronously, never run while the lock is held. A Guid that is unknown, already
    /// removed or came from an alreadyCancelled call finds no source and nothing happens.
    /// </summary>
    public void Cancel(System.Guid cancellationGuid)
    {
        System.Threading.CancellationTokenSource cancellationTokenSource = null;
        lock( _cancellationTokenSourceDictionary)
        {
            _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
        }
        if (cancellationTokenSource != null)
        {
            cancellationTokenSource.Cancel();
        }
    }



    /// <summary>
    /// True while a base object is set.
    /// </summary>
    public bool IsGeneratedPipeElementValid()
    {
        return _baseObject != null;
    }
    
    
    
    /// <summary>
    /// Runs the base revoke handling first; a null lease means there is no lifetime service and
    /// nothing more is done.
    /// </summary>
    protected override void OnFinalRevoke()
    {
        base.OnFinalRevoke();
        var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
        if (lease == null)
            return;
        try
        {
            // Any error from Unregister is swallowed so the Cancel lookup below still runs.
            lease.Unregister(this);
        }
        catch
        {
             // ignored.
        }
        
        // Searches the lease's runtime type for a non-public instance method named Cancel and
        // invokes it with no arguments; when the type has no such method, nothing happens.
        var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault( info => info.Name == "Cancel");
        if( cancelMethodInfo != null)
        {
            cancelMethodInfo.Invoke(lease, null);
        }
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    using System.AddIn.Pipeline;
    using Zallevia.Connection.Contract.Device;


/// <summary>
/// Used beside the real IBackupRestore: IBackupRestoreGeneratedRemoteObject subscribes its Handler
/// to the base CanExecuteChanged, and each raise is forwarded to the event remote object from the
/// consumer side.
/// </summary>
public class CanExecuteChangedIBackupRestoreEventGeneratedAdapter
{
    private readonly CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject _wrappedObject;
    private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// The ContractHandle acquires a lifetime token on the wrapped remote object while this adapter
    /// lives; none is taken when wrappedObject is null.
    /// </summary>
    private ContractHandle _handle;

    
    public CanExecuteChangedIBackupRestoreEventGeneratedAdapter(CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _wrappedObject = wrappedObject;
        _serviceLibrary = serviceLibrary;
        if (wrappedObject != null)
        {
            _handle = new ContractHandle(wrappedObject);
        }
    }
    
    
    /// <summary>
    /// The sender is dropped and only args cross; the receiving side supplies its own adapter as
    /// sender.
    /// </summary>
    public void Handler(object sender, System.EventArgs args)
    {
        _wrappedObject.Invoke(args);
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    using System.AddIn.Pipeline;
    using Zallevia.Connection.Contract.Device;


/// <summary>
/// Implements IBackupRestore for the consumer by forwarding to IBackupRestoreGeneratedRemoteObject.
/// Async results return through completion sources created here, and property reads and writes go
/// straight to the remote object on each access.
/// </summary>
public class IBackupRestoreGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestore, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
{
    /// <summary>
    /// Keeps the remote object's lifetime token until Destroy disposes it; null when constructed
    /// with a null remote object.
    /// </summary>
    private ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IBackupRestoreGeneratedRemoteObject _remoteObject;
    /// <summary>
    /// Maps each subscribed delegate to the event remote object made for it, which makes a repeated
    /// add a no-op and lets remove find the object to unregister and dispose.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.EventHandler,CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject> _CanExecuteChangedIBackupRestoreDictionary = new System.Collections.Generic.Dictionary<System.EventHandler,CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject>();


    public IBackupRestoreGeneratedAdapter(IBackupRestoreGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _remoteObject = remoteObject;
        _serviceLibrary = serviceLibrary;
        _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
    }

    /// <summary>
    /// A NullReferenceException, for example after Destroy has cleared _remoteObject, gives a
    /// Task faulted with the error rather than a thrown exception.
    /// </summary>
    public System.Threading.Tasks.Task<System.IO.Stream> BackupAsync(System.Collections.Generic.KeyValuePair<string, string>[] options, System.IProgress<int> progress)
    {
        // The completion source is created here and passed to the remote side, which completes it;
        // its Task is returned at once, before the backup ends. A non-null progress is wrapped in
        // an IProgressGeneratedRemoteObject so the remote side can report back to it.
        try
        {
            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.IO.Stream> completionSource = null;
           completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.IO.Stream>(_serviceLibrary);
            _remoteObject.BackupAsync(options, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), completionSource);
            return completionSource.Task;
        }
        catch( System.NullReferenceException ex )
        {
            return System.Threading.Tasks.Task.FromException<System.IO.Stream>(ex);
        }
    }
    
    public System.Threading.Tasks.Task RestoreAsync(System.IO.Stream backupData, System.Collections.Generic.KeyValuePair<string, string>[] options, System.IProgress<int> progress)
    {
        // The completion source is typed bool, but only the non-generic Task is returned, so no
        // result value reaches the caller.
        try
        {
            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
           completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
            _remoteObject.RestoreAsync(backupData, options, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), completionSource);
            return completionSource.Task;
        }
        catch( System.NullReferenceException ex )
        {
            return System.Threading.Tasks.Task.FromException(ex);
        }
    }
    
    public System.Threading.Tasks.Task<System.Collections.Generic.KeyValuePair<string, string>[]> GetAvailableOptionsAsync(System.IProgress<int> progress)
    {
        // Same pattern as BackupAsync; the options array arrives through the completion source.
        try
        {
            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Collections.Generic.KeyValuePair<string, string>[]> completionSource = null;
            if (typeof(System.Collections.Generic.KeyValuePair<string, string>[]) == typeof(System.Windows.FrameworkElement))
            {
                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<System.Collections.Generic.KeyValuePair<string, string>[]>(_serviceLibrary);
            }
            else
            {
               completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Collections.Generic.KeyValuePair<string, string>[]>(_serviceLibrary);
            }
            _remoteObject.GetAvailableOptionsAsync(progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), completionSource);
            return completionSource.Task;
        }
        catch( System.NullReferenceException ex )
        {
            return System.Threading.Tasks.Task.FromException<System.Collections.Generic.KeyValuePair<string, string>[]>(ex);
        }
    }
    
    
    
    /// <inheritdoc/>
    public event System.EventHandler CanExecuteChanged
    {
        // A separate remote object is made for each handler and keyed by the delegate. A delegate
        // that is already subscribed is not added a second time, and nothing more is registered
        // remotely.
        add
        {
            // A delegate already in the map returns here, so no second remote registration is made
            // for it.
            if (_CanExecuteChangedIBackupRestoreDictionary.ContainsKey(value))
                return;
            // This adapter is passed in, so subscribers receive it, not the base object, as the
            // event sender.
            var eventGeneratedRemoteObject = new CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject(this, value, _serviceLibrary);
            _CanExecuteChangedIBackupRestoreDictionary.Add(value, eventGeneratedRemoteObject);
            // The map entry is recorded before the remote registration call is made.
            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIBackupRestoreEvent(eventGeneratedRemoteObject));
        }
        remove
        {
            CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject eventGeneratedRemoteObject;
            _CanExecuteChangedIBackupRestoreDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
            if (eventGeneratedRemoteObject == null)
                return;
            // Unregisters remotely first, then drops the map entry and disposes the event remote
            // object, which clears its handler so a late raise no longer reaches the delegate.
            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIBackupRestoreEvent(eventGeneratedRemoteObject));
            _CanExecuteChangedIBackupRestoreDictionary.Remove(value);
            var disposable = eventGeneratedRemoteObject as System.IDisposable;
            disposable?.Dispose();
        }
    }
    
    
    
    
    /// <inheritdoc/>
    public System.Collections.Generic.KeyValuePair<string, string>[] DefaultOptions
    {
        get
        {
            // After Destroy, _remoteObject is null and this read throws NullReferenceException,
            // which no catch here turns into a result.
            return _remoteObject.DefaultOptions; 
        }
    }
    
    /// <inheritdoc/>
    public System.Collections.Generic.KeyValuePair<string, string>[] Headers
    {
        get
        {
            return _remoteObject.Headers; 
        }
        set
        {
            // Passed to the remote object as received; the remote side copies a non-null array
            // before storing it on the base object.
            _remoteObject.Headers = value; 
        }
    }
    
    /// <inheritdoc/>
    public System.Boolean CanExecute
    {
        get
        {
            // Read remotely on each access; nothing is cached.
            return _remoteObject.CanExecute; 
        }
    }
    
    /// <inheritdoc/>
    public System.String Name
    {
        get
        {
            return _remoteObject.Name; 
        }
    }

    public bool IsGeneratedPipeElementValid()
    {
        // False once Destroy has run.
        return _remoteObject != null;
    }
    
    /// <summary>
    /// Any error from disposing the handle is ignored. Setting _remoteObject to null makes later
    /// calls fail with NullReferenceException, and the async methods turn that into a faulted Task.
    /// </summary>
    public void Destroy()
    {
        try
        {
            // When no handle was created, Dispose throws NullReferenceException; the catch
            // swallows that along with any other error.
            _handle.Dispose();
        }
        catch(System.Exception)
        {
        }
        // Cleared even when disposing the handle failed.
        _remoteObject = null;
    }
   
    /// <summary>
    /// The finalizer runs Destroy, so the lifetime token is released even if Destroy is never
    /// called; Destroy can thus run once explicitly and again here.
    /// </summary>
    ~IBackupRestoreGeneratedAdapter()
    {
        Destroy();
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Connection.Contract.Device;


/// <summary>
/// Made by the adapter for each subscribed delegate and passed across; the remote side calls Invoke
/// when the base event fires, and Dispose cuts the link to the delegate.
/// </summary>
public class CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
{
    private IBackupRestoreGeneratedAdapter _wrappedObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Set to null by Dispose, after which Invoke does nothing.
    /// </summary>
    private System.EventHandler _eventHandler;

    
    public CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject(IBackupRestoreGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _wrappedObject = wrappedObject;
        _eventHandler = eventHandler;
        _serviceLibrary = serviceLibrary;
    }
    
    
    /// <summary>
    /// Calls the subscriber's delegate with the adapter as sender and the forwarded args.
    /// </summary>
    public void Invoke(System.EventArgs args)
    {
        _eventHandler?.Invoke(_wrappedObject, args);
    }
    
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the disposing path does work: it clears both references, then unregisters from the
    /// lifetime lease and ignores any error; with no lease it stops after clearing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            _eventHandler = null;
            _wrappedObject = null;
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
                // ignored.
            }
        }
    }
}

/// <summary>
/// Wraps the real IBackupRestore; each async method hands the base call and the caller's completion
/// source to ExecuteTask, with no Guid or token, so these calls cannot be cancelled from the other
/// side.
/// </summary>
public class IBackupRestoreGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
{
    private IBackupRestore _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Maps each registered event remote object to the adapter whose Handler is on the base event,
    /// so unregistering detaches that same delegate.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject, CanExecuteChangedIBackupRestoreEventGeneratedAdapter> _CanExecuteChangedIBackupRestoreDictionary  = new System.Collections.Generic.Dictionary<CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject, CanExecuteChangedIBackupRestoreEventGeneratedAdapter>();
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
    public IBackupRestoreGeneratedRemoteObject(IBackupRestore baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary must not be null, since its DispatcherService is read here.
        _uiDispatcher = serviceLibrary.DispatcherService;
    }
    
    public void BackupAsync(System.Collections.Generic.KeyValuePair<System.String, System.String>[] options, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.IO.Stream> completionSource )
    {
        // A non-null progress from the other side is wrapped in an IProgressGeneratedAdapter
        // before reaching the base object; null stays null.
        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.BackupAsync(options, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
    }
    public void RestoreAsync(System.IO.Stream backupData, System.Collections.Generic.KeyValuePair<System.String, System.String>[] options, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource )
    {
        // backupData and options reach the base object as received.
        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.RestoreAsync(backupData, options, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
    }
    public void GetAvailableOptionsAsync(Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Collections.Generic.KeyValuePair<string, string>[]> completionSource )
    {
        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetAvailableOptionsAsync(progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
    }
    
    
    public void RegisterCanExecuteChangedIBackupRestoreEvent(CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
        var eventHandlerWrapper = new CanExecuteChangedIBackupRestoreEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        // Registering the same object twice makes Add throw ArgumentException before a second
        // handler is subscribed.
        _CanExecuteChangedIBackupRestoreDictionary.Add(eventGeneratedRemoteObject, eventHandlerWrapper);
        ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecuteChanged += eventHandlerWrapper.Handler;
    }

    public void UnregisterCanExecuteChangedIBackupRestoreEvent(CanExecuteChangedIBackupRestoreEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
        CanExecuteChangedIBackupRestoreEventGeneratedAdapter eventHandlerWrapper;
        // An unknown or already removed object leaves eventHandlerWrapper null and returns without
        // touching the base event.
        _CanExecuteChangedIBackupRestoreDictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandlerWrapper);
    
        if (eventHandlerWrapper == null)
        {
            return;
        }
        
        ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecuteChanged -= eventHandlerWrapper.Handler;
        _CanExecuteChangedIBackupRestoreDictionary.Remove(eventGeneratedRemoteObject);
    }

    public System.Collections.Generic.KeyValuePair<System.String, System.String>[] DefaultOptions
    {
        get
        {
            // Returned as the base object gives it, without the copy the Headers setter makes.
            return _baseObject.DefaultOptions;
        }
    }

    public System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Headers;
        }
        // null passes through as null; otherwise ToArray hands the base object its own copy.
        set
        {
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Headers = value == null ? null : System.Linq.Enumerable.ToArray<System.Collections.Generic.KeyValuePair<string, string>>(value);
        }
    }
    
    public System.Boolean CanExecute
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).CanExecute;
        }
    }

    public System.String Name
    {
        get
        {
            return ((Zallevia.Connection.Contract.Device.IDeviceFunction)_baseObject).Name;
        }
    }


    public bool IsGeneratedPipeElementValid()
    {
        return _baseObject != null;
    }
    
    
    
    /// <summary>
    /// Same revoke handling as the IAppInstall2 remote object: unregister from the lease, ignore
    /// errors, then invoke a non-public Cancel method on the lease if its type has one.
    /// </summary>
    protected override void OnFinalRevoke()
    {
        base.OnFinalRevoke();
        var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
        if (lease == null)
            return;
        try
        {
            lease.Unregister(this);
        }
        catch
        {
             // ignored.
        }
        
        var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault( info => info.Name == "Cancel");
        if( cancelMethodInfo != null)
        {
            cancelMethodInfo.Invoke(lease, null);
        }
    }
}
}
