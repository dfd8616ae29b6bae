/*
 * Presents a device connection service to local callers and forwards its calls to a remote object
 * on the other side of a System.AddIn pipeline. Each async operation creates a completion source,
 * hands it to the remote object and returns that source's Task, so the caller's Task ends when the
 * remote side reports through the source. Connect cancellation is bridged by a per-call Guid: when
 * the caller's token is cancelled, the remote object is asked to cancel the source it stored under
 * that Guid. PropertyChanged subscriptions are mirrored by event remote objects kept in a
 * dictionary keyed by handler. Destroy, called directly or from the finalizer, releases the
 * pipeline handle and clears the remote reference.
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
    using global::System.AddIn.Contract;

    
    public class IDeviceConnectionServiceGeneratedAdapter : global::Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService, global::System.ComponentModel.INotifyPropertyChanged, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote object, so the pipeline keeps it alive while this
        /// adapter holds the handle; null when the adapter was built with a null remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceConnectionServiceGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed local handler to the event remote object registered for it on the
        /// remote side, so remove can unregister the same object that add created.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject> _PropertyChangedIDeviceConnectionServiceDictionary =  new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject>();

        public IDeviceConnectionServiceGeneratedAdapter(IDeviceConnectionServiceGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            // The service library is passed into every completion source and event remote object
            // this adapter creates.
            this._serviceLibrary = serviceLibrary;
            // A null remote object is allowed here. Calls then hit the NullReferenceException
            // paths below, which return a faulted Task.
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
                // The operation has no result, so a Boolean completion source is used and its
                // Task<bool> is returned as a plain Task.
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::System.Boolean>(_serviceLibrary);
                // The remote object receives the source and reports the outcome through it; until
                // then the returned Task stays pending.
                _remoteObject.AcknowledgeErrorsAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                // A null remote object (never set, or cleared by Destroy) gives a Task faulted with
                // the error.
                return global::System.Threading.Tasks.Task.FromException(ex);
            }
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(ConflictResolution conflictResolution, global::System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                // The Guid names this call on the remote side, where it keys the
                // CancellationTokenSource that the remote Cancel looks up.
                var cancellationTokenGuid = Guid.NewGuid();
                // Read once, before the remote call; a null cancellationTokenSource throws
                // NullReferenceException here, which the catch below turns into a faulted Task.
                var alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.Connection.Contract.Device.IDevice> cancActResult = null;
                cancActResult = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                // The remote object builds its own token source for the base call; when
                // alreadyCancelled is true it cancels that source at once and does not record the
                // Guid.
                _remoteObject.ConnectAsync(conflictResolution, cancActResult, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    // A later cancel by the caller runs this callback, which asks the remote
                    // object to cancel the source stored under the Guid. If cancellation happened
                    // between the check above and this line, Register runs the callback
                    // immediately, so that cancel still reaches the remote side.
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // Disposing the registration once the Task ends, in any state, stops later
                    // cancels from calling into the remote object; a late Cancel for a finished
                    // call would find no Guid there anyway.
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
                // Same pattern as AcknowledgeErrorsAsync: the remote object reports the outcome
                // through the source.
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
            // Disposes the base service on the remote side through Dispose_56182074; the pipeline
            // handle is released only by Destroy.
            _remoteObject.Dispose_56182074();
        }
        /// <summary>
        ///     Is raised if any observable Property on this instance has changed.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {

            add
            {
                // Null handlers are ignored, and a delegate already in the dictionary keeps its
                // single registration, so adding the same handler twice still delivers each change
                // once.
                if (value == null || _PropertyChangedIDeviceConnectionServiceDictionary.ContainsKey(value))
                    return;
                // The event remote object raises the handler with this adapter as sender.
                var eventGeneratedRemoteObject = new PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject(this, value,  _serviceLibrary);
                // Recorded before the remote registration, so remove can still find and unregister
                // it.
                _PropertyChangedIDeviceConnectionServiceDictionary.Add(value, eventGeneratedRemoteObject);
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=> _remoteObject.RegisterPropertyChangedIDeviceConnectionServiceEvent(eventGeneratedRemoteObject));
            }
            remove
            {  
                PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                // An unknown handler leaves eventGeneratedRemoteObject null, so removing a handler
                // that was never added does nothing.
                _PropertyChangedIDeviceConnectionServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return ;

                // Unregistered on the remote side first, then dropped locally and disposed;
                // disposing clears its handler, so a change already on its way is not delivered.
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(()=> _remoteObject.UnregisterPropertyChangedIDeviceConnectionServiceEvent(eventGeneratedRemoteObject) );

                _PropertyChangedIDeviceConnectionServiceDictionary.Remove(value);

                var disposable = eventGeneratedRemoteObject as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        ///     Determines in which <see cref="T:Zallevia.Connection.Contract.DeviceConnection.ConnectionState" /> the connection is.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                // Properties forward each read and write to the remote object and have no catch,
                // so after Destroy they throw NullReferenceException instead of returning a value.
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
                // With a null remote object at construction, _handle is null and Dispose throws;
                // the empty catch absorbs that and any pipeline error, so the remote reference is
                // cleared in every case.
                _handle.Dispose();
            }
            catch (global::System.Exception) { }
            // After this, the async methods return faulted tasks and IsGeneratedPipeElementValid
            // reports false.
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs Destroy, so an adapter dropped without Destroy still releases its
        /// lifetime token when collected.
        /// </summary>
        ~IDeviceConnectionServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
