/*
 * Holds the service side of the device connection pipeline and the event plumbing for both service
 * versions. IDeviceConnectionServiceGeneratedRemoteObject wraps the real service: it runs each
 * async operation through the cross-boundary task executer with the caller's completion source,
 * keeps one CancellationTokenSource per running connect under the caller's Guid, and subscribes
 * event adapters to the service's PropertyChanged. Event remote objects are created by an adapter
 * on the subscriber's side and call the local handler; event adapters are created on the service
 * side and forward each change to them as serializable args.
 * IDeviceConnectionService2GeneratedAdapter repeats the first adapter for the extended service and
 * adds the connect and disconnect availability properties.
 */
#pragma warning disable 1591
namespace Zallevia.Connection.Contract.DeviceConnection {
    
    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.Threading.Tasks;
    using global::Zallevia.Plugin.Contract;
    using global::Zallevia.Plugin.Contract.Services;
    using global::System.AddIn.Pipeline;
    using global::Zallevia.Plugin.Annotations;
    using global::System.Runtime.Serialization;

    
    /// <summary>
    /// Receives property changes for one handler subscribed through the first adapter and raises
    /// that handler locally, with the adapter as sender. It derives from ContractBase so the
    /// service side can call it across the pipeline, and the service-side event adapter holds a
    /// ContractHandle on it.
    /// </summary>
    public class PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase , System.IDisposable
    {
        private IDeviceConnectionServiceGeneratedAdapter _wrappedObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Cleared by Dispose; Invoke then finds null and delivers nothing.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        public PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject(IDeviceConnectionServiceGeneratedAdapter wrappedObject, global::System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The null-conditional call makes Invoke a no-op once Dispose has cleared the handler,
            // even if the service side still calls in.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        /// <summary>
        ///     Releases all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        ///     Releases all resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dropping both references means this object, still referenced by the service
                // side, no longer keeps the subscriber's handler or the adapter reachable.
                _eventHandler = null;
                _wrappedObject = null;
                // Removes this object as a sponsor of its own remoting lease; any exception from
                // the lease is ignored so Dispose completes.
                if (GetLifetimeService() is global::System.Runtime.Remoting.Lifetime.ILease lease)
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch
                    { }
                }
            }
        }
    }
    /// <summary>
    /// Wraps the real device connection service on its side of the pipeline; adapters call into it
    /// and it forwards to _baseObject, adding cancellation bookkeeping and event wiring.
    /// </summary>
    public class IDeviceConnectionServiceGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase , global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {

        private global::Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each event remote object received from an adapter to the event adapter subscribed
        /// on the base service for it, so unregister can detach the same handler.
        /// </summary>
        private readonly Dictionary<PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject, PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter> _PropertyChangedIDeviceConnectionServiceDictionary = new Dictionary<PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject, PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter>();
        /// <summary>
        /// Token sources of connect calls still running, keyed by the Guid the adapter generated.
        /// Guarded by a lock, because Cancel arrives from the caller's token callback and removal
        /// runs in a task continuation, both possibly on threads other than ConnectAsync.
        /// </summary>
        private readonly Dictionary<Guid, global::System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, global::System.Threading.CancellationTokenSource>();
        
        public IDeviceConnectionServiceGeneratedRemoteObject(global::Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService baseObject,global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            // The service library must be non-null, since its dispatcher service is read here.
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void AcknowledgeErrorsAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            // ExecuteTask receives both the base call and the caller's completion source, which is
            // how the outcome of the base Task reaches the adapter's Task.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.AcknowledgeErrorsAsync(), completionSource, _serviceLibrary);
        }
        public void ConnectAsync(global::Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.Connection.Contract.Device.IDevice> completionSource, global::System.Guid cancellationSourceGuid, Boolean alreadyCancelled)
        {
            // A fresh source for each call, because the caller's CancellationTokenSource is not
            // passed across; only the Guid and the cancelled flag arrive.
            var cancellationTokenSource = new global::System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                // Cancelled before the base call so the base service sees a cancelled token from
                // the start; it is not stored, because the adapter registers no callback in this
                // case and no Cancel will look for it.
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Stored before the base call starts, so a Cancel arriving while the connect
                    // runs finds the source. Add throws on a repeated Guid, which the adapter's
                    // Guid.NewGuid values make practically impossible.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            // t is the task ExecuteTask returns for this call; it is used here only to learn when
            // to drop the dictionary entry.
            var t = global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(()=> _baseObject.ConnectAsync(conflictResolution, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Removes the Guid once the task ends in any state, so the dictionary holds only
                // running connects and a later Cancel for this Guid does nothing.
                t.ContinueWith(t1 =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        public void DisconnectAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            // Same pattern as AcknowledgeErrorsAsync, with the result reported through the
            // caller's completion source.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisconnectAsync(), completionSource, _serviceLibrary);
        }
        /// <summary>
        ///     Releases all resources.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)_baseObject).Dispose();
        }

        /// <summary>
        /// Called by the adapter when a handler is added. The new event adapter holds a
        /// ContractHandle on the event remote object, and its Handler is subscribed to the base
        /// service, so base changes flow back to the subscriber.
        /// </summary>
        public void RegisterPropertyChangedIDeviceConnectionServiceEvent(PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var propertyChangedIDeviceConnectionServiceEventHandler = new PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary);
            // Add throws on a repeated event remote object; the adapter creates a new one for each
            // distinct handler. The base service must implement INotifyPropertyChanged, or the
            // subscription cast throws InvalidCastException.
            _PropertyChangedIDeviceConnectionServiceDictionary.Add(eventGeneratedRemoteObject, propertyChangedIDeviceConnectionServiceEventHandler);
            ((global::System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(propertyChangedIDeviceConnectionServiceEventHandler.Handler);
        }

        public void UnregisterPropertyChangedIDeviceConnectionServiceEvent(PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter callerAddInView;
            // An unknown event remote object leaves callerAddInView null, and the call returns
            // without change.
            _PropertyChangedIDeviceConnectionServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out callerAddInView);
            if (callerAddInView == null)
                return;
            ((global::System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(callerAddInView.Handler);
            // The -= above matches the earlier += because a new delegate over the same target and
            // method compares equal, so the original subscription is removed before the entry is
            // dropped.
            _PropertyChangedIDeviceConnectionServiceDictionary.Remove(eventGeneratedRemoteObject);
        }

        public global::Zallevia.Connection.Contract.DeviceConnection.ConnectionState State
        {
            get
            {
                // Property reads and writes go straight to the base service; nothing is cached on
                // this side.
                return _baseObject.State;
            }
        }
        public global::Zallevia.Connection.Contract.Device.ConnectionString ConnectionString
        {
            get
            {
                return _baseObject.ConnectionString;
            }
            set
            {
                _baseObject.ConnectionString = value;
            }
        }
        public global::System.String[] ConnectionTypes
        {
            get
            {
                return _baseObject.ConnectionTypes;
            }
        }
        public global::Zallevia.Connection.Contract.Device.DeviceNotification[] ActiveNotifications
        {
            get
            {
                return _baseObject.ActiveNotifications;
            }
        }
        public global::System.Boolean CanExecuteAcknowledgeErrors
        {
            get
            {
                return _baseObject.CanExecuteAcknowledgeErrors;
            }
        }

        /// <summary>
        /// Called by the adapter's token callback. A Guid already removed by the completion
        /// continuation, or never stored because the call arrived already cancelled, yields null
        /// and nothing is cancelled.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            global::System.Threading.CancellationTokenSource sourceToCancel = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out sourceToCancel);
            }

            // Cancel runs after the lock is released, so callbacks that the base service
            // registered on the token do not run while the dictionary is locked.
            sourceToCancel?.Cancel();
        }

        /// <summary>
        /// Reports false only when constructed with a null base service; nothing here clears
        /// _baseObject.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
           return _baseObject != null;
        }
        /// <summary>
        /// Runs when the last lifetime token on this contract is revoked, such as when the
        /// adapter's ContractHandle is disposed in Destroy.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Only a remoting lease is handled; without one the method does nothing more.
            if (GetLifetimeService() is global::System.Runtime.Remoting.Lifetime.ILease lease)
            {
                try
                {
                    // Removes this object as a sponsor of its lease; exceptions are ignored so the
                    // lookup below still runs.
                    lease.Unregister(this);
                }
                catch
                { }
                // Looks up a non-public instance method named Cancel on the lease's runtime type
                // by reflection and, if one exists, invokes it with no arguments; FirstOrDefault
                // gives null when there is none, and the call is then skipped.
                var cancelMethod = System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }
    }


    /// <summary>
    /// Service-side forwarder for one subscriber of the extended service: its Handler is attached
    /// to the base service's PropertyChanged and passes each change to the subscriber's event
    /// remote object.
    /// </summary>
    public class PropertyChangedIDeviceConnectionService2EventGeneratedAdapter
    {
        private readonly PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holding a ContractHandle keeps the lifetime token on the event remote object while this
        /// forwarder holds it.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        public PropertyChangedIDeviceConnectionService2EventGeneratedAdapter(PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
#pragma warning disable 0067
        public void Handler (object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Only the property name crosses: the args are rebuilt as serializable args and the
            // sender is dropped, because the receiver raises the event with its own adapter as
            // sender.
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    /// <summary>
    /// Same forwarding scheme as IDeviceConnectionServiceGeneratedAdapter for the extended service;
    /// it also implements IDeviceConnectionService, so code written against the first interface can
    /// use it.
    /// </summary>
    public class IDeviceConnectionService2GeneratedAdapter : global::Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService2, global::Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService, global::System.ComponentModel.INotifyPropertyChanged, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceConnectionService2GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by handler delegate, so remove finds the event remote object that add created for
        /// the same delegate.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject> _PropertyChangedIDeviceConnectionService2Dictionary =  new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject>();

        public IDeviceConnectionService2GeneratedAdapter(IDeviceConnectionService2GeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        /// <summary>
        ///     Acknowledges a device error.
        /// </summary>
        public global::System.Threading.Tasks.Task AcknowledgeErrorsAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> remoteCompletionSource = null;
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::System.Boolean>(_serviceLibrary);
                _remoteObject.AcknowledgeErrorsAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                // As in the base adapter, a missing remote object gives a faulted Task.
                return global::System.Threading.Tasks.Task.FromException(ex);
            }
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(ConflictResolution conflictResolution, global::System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var cancellationTokenGuid = Guid.NewGuid();
                // Read once; a null source throws here and becomes a faulted Task through the
                // catch below.
                var alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.Connection.Contract.Device.IDevice> cancActResult = null;
                cancActResult = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                _remoteObject.ConnectAsync(conflictResolution, cancActResult, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    // Register runs the callback immediately if cancellation arrived after the
                    // check above, so the remote source is still cancelled.
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // The registration is released once the Task ends, so later cancels no longer
                    // reach the remote object.
                    cancActResult.Task.ContinueWith(t => registration.Dispose());
                }
                return cancActResult.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                return global::System.Threading.Tasks.Task.FromException<global::Zallevia.Connection.Contract.Device.IDevice>(ex);
            }
        }
        public global::System.Threading.Tasks.Task DisconnectAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> remoteCompletionSource = null;
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::System.Boolean>(_serviceLibrary);
                _remoteObject.DisconnectAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                return global::System.Threading.Tasks.Task.FromException(ex);
            }
        }
        /// <summary>
        ///     Releases all resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes the base service through the remote object; the lifetime handle stays until
            // Destroy.
            _remoteObject.Dispose_56182074();
        }
        /// <summary>
        ///     Is raised if any observable Property on this instance has changed.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {

            add
            {
                // A handler that is already subscribed keeps its existing registration.
                if (value == null || _PropertyChangedIDeviceConnectionService2Dictionary.ContainsKey(value))
                    return;
                var eventGeneratedRemoteObject = new PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject(this, value,  _serviceLibrary);
                _PropertyChangedIDeviceConnectionService2Dictionary.Add(value, eventGeneratedRemoteObject);
                // The entry exists before the remote registration, so remove finds it.
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=> _remoteObject.RegisterPropertyChangedIDeviceConnectionService2Event(eventGeneratedRemoteObject));
            }
            remove
            {  
                PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject eventGeneratedRemoteObject;
                // A handler never added yields null, and remove returns.
                _PropertyChangedIDeviceConnectionService2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return ;

                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=> _remoteObject.UnregisterPropertyChangedIDeviceConnectionService2Event(eventGeneratedRemoteObject) );

                _PropertyChangedIDeviceConnectionService2Dictionary.Remove(value);

                var disposable = eventGeneratedRemoteObject as System.IDisposable;
                if (disposable != null)
                {
                    // Clears the event remote object's handler, so a change already on its way is
                    // not delivered.
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        ///     Determines, if <see cref="M:Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService.ConnectAsync(Zallevia.Connection.Contract.DeviceConnection.ConflictResolution,System.Threading.CancellationTokenSource)" /> can be executed.
        /// </summary>
        public bool CanExecuteConnect
        {
            get
            {
                // The availability properties are read from the remote object on each access;
                // after Destroy they throw NullReferenceException.
                return _remoteObject.CanExecuteConnect;
            }
        }
        /// <summary>
        ///     Contains the message in case, <see cref="M:Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService.ConnectAsync(Zallevia.Connection.Contract.DeviceConnection.ConflictResolution,System.Threading.CancellationTokenSource)" /> cannot be executed.
        /// </summary>
        public string NotCanExecuteConnectMessage
        {
            get
            {
                return _remoteObject.NotCanExecuteConnectMessage;
            }
        }
        /// <summary>
        ///     Determines, if <see cref="M:Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService.DisconnectAsync" /> can be executed.
        /// </summary>
        public bool CanExecuteDisconnect
        {
            get
            {
                return _remoteObject.CanExecuteDisconnect;
            }
        }
        /// <summary>
        ///     Contains the message in case, <see cref="M:Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService.DisconnectAsync" /> cannot be executed.
        /// </summary>
        public string NotCanExecuteDisconnectMessage
        {
            get
            {
                return _remoteObject.NotCanExecuteDisconnectMessage;
            }
        }
        /// <summary>
        ///     Determines in which <see cref="T:Zallevia.Connection.Contract.DeviceConnection.ConnectionState" /> the connection is.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        /// <summary>
        ///     Holds the current connection string.
        /// </summary>
        public global::Zallevia.Connection.Contract.Device.ConnectionString ConnectionString
        {
            get
            {
                return _remoteObject.ConnectionString;
            }
            set
            {
                _remoteObject.ConnectionString = value;
            }
        }
        /// <summary>
        ///     Contains the supported connection types.
        /// </summary>
        public string[] ConnectionTypes
        {
            get
            {
                return _remoteObject.ConnectionTypes;
            }
        }
        /// <summary>
        ///     Contains the currently active notifications for the Device.
        /// </summary>
        public global::Zallevia.Connection.Contract.Device.DeviceNotification[] ActiveNotifications
        {
            get
            {
                return _remoteObject.ActiveNotifications;
            }
        }
        /// <summary>
        ///     True, if <see cref="M:Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService.AcknowledgeErrorsAsync" /> can be executed.
        /// </summary>
        public bool CanExecuteAcknowledgeErrors
        {
            get
            {
                return _remoteObject.CanExecuteAcknowledgeErrors;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
           return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            {
                // The empty catch also covers a null _handle from a null remote object, so the
                // reference below is still cleared.
                _handle.Dispose();
            }
            catch (global::System.Exception) { }
            // After this, operations return faulted tasks and IsGeneratedPipeElementValid reports
            // false.
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy on collection so the lifetime token is released even without an explicit
        /// call.
        /// </summary>
        ~IDeviceConnectionService2GeneratedAdapter()
        {
            Destroy();
        }
    }
    /// <summary>
    /// Subscriber-side receiver for the extended service; it matches the first version's event
    /// remote object except for the adapter type it passes as sender.
    /// </summary>
    public class PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase , System.IDisposable
    {
        private IDeviceConnectionService2GeneratedAdapter _wrappedObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        public PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject(IDeviceConnectionService2GeneratedAdapter wrappedObject, global::System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // A no-op after Dispose has cleared the handler.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        /// <summary>
        ///     Releases all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        ///     Releases all resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                if (GetLifetimeService() is global::System.Runtime.Remoting.Lifetime.ILease lease)
                {
                    try
                    {
                        // Removes this object as a sponsor of its own lease; failures are ignored.
                        lease.Unregister(this);
                    }
                    catch
                    { }
                }
            }
        }
    }
}
