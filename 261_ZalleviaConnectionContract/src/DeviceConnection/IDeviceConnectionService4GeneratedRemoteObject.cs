/*
 * Serves a local IDeviceConnectionService4 across the add-in boundary as a ContractBase,
 * forwarding property reads and writes straight to that object. Async calls arrive with a
 * completion source from the adapter, and CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask runs
 * the real call and reports its outcome through that source. For cancellable calls a local
 * CancellationTokenSource is created per call and stored under the Guid the adapter chose, so
 * Cancel can reach it; the entry is removed when the task ends. PropertyChanged registrations from
 * the adapter become local handlers, kept in a dictionary so they can be detached. OnFinalRevoke
 * ends the remoting lease once the last lifetime token is revoked.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class IDeviceConnectionService4GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDeviceConnectionService4 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        public IDeviceConnectionService4GeneratedRemoteObject(IDeviceConnectionService4 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// The real service always receives a local token source. An already cancelled caller is
        /// shown by cancelling that source before the call. Such a source is never stored, because
        /// the adapter registers no Cancel for it.
        /// </summary>
        public void ConnectAsync(string username, string password, ConflictResolution conflictResolution, RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                // The lock is shared with Cancel and the cleanup continuation, which may reach the
                // dictionary from other threads.
                lock (_cancellationTokenSourceDictionary)
                {
                    // Add throws on a duplicate Guid; the adapter creates a new Guid for every
                    // call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            // ExecuteTask completes the adapter's source from the outcome of the real call and
            // returns a task for the running call, used below for cleanup.
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(username, password, conflictResolution, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Runs whether the task succeeds, faults or is cancelled, so each stored source is
                // removed once. A Cancel arriving after that finds nothing and does nothing.
                task.ContinueWith(t => { lock (_cancellationTokenSourceDictionary) { _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); } });
            }
        }

        public void AcknowledgeErrorsAsync(RemoteCompletionSource<bool> completionSource)
        {
           CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.AcknowledgeErrorsAsync(), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Same per-call token source and Guid handling as the overload with credentials.
        /// </summary>
        public void ConnectAsync(ConflictResolution conflictResolution, RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(conflictResolution, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                task.ContinueWith(t => { lock (_cancellationTokenSourceDictionary) { _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); } });
            }
        }

        public void DisconnectAsync(RemoteCompletionSource<bool> completionSource)
        {
           CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisconnectAsync(), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Reached through the adapter's Dispose; disposes the real service.
        /// </summary>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }

        /// <summary>
        /// Creates one local event adapter per remote event object; its Handler is attached to the
        /// real PropertyChanged, and the same instance is looked up again on unregister. Add throws
        /// if that remote event object is registered twice, and the caller's adapter filters
        /// duplicate handlers before calling.
        /// </summary>
        public void RegisterPropertyChangedIDeviceConnectionService4Event(PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var eventHandler = new PropertyChangedIDeviceConnectionService4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            this._PropertyChangedIDeviceConnectionService4Dictionary.Add(eventGeneratedRemoteObject, eventHandler);
            _baseObject.PropertyChanged += eventHandler.Handler;
        }

        public void UnregisterPropertyChangedIDeviceConnectionService4Event(PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIDeviceConnectionService4EventGeneratedAdapter eventHandler;
            this._PropertyChangedIDeviceConnectionService4Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandler);
            // An event object that was never registered is ignored.
            if (eventHandler == null) return;
            _baseObject.PropertyChanged -= eventHandler.Handler;
            this._PropertyChangedIDeviceConnectionService4Dictionary.Remove(eventGeneratedRemoteObject);
        }

        public ConnectionState2 State2
        {
            get
            {
                return _baseObject.State2;
            }
        }

        public ConnectionQuality ConnectionQuality
        {
            get
            {
                return _baseObject.ConnectionQuality;
            }
        }

        public bool CanExecuteConnect
        {
            get
            {
                return _baseObject.CanExecuteConnect;
            }
        }

        public string NotCanExecuteConnectMessage
        {
            get
            {
                return _baseObject.NotCanExecuteConnectMessage;
            }
        }

        public bool CanExecuteDisconnect
        {
            get
            {
                return _baseObject.CanExecuteDisconnect;
            }
        }

        public string NotCanExecuteDisconnectMessage
        {
            get
            {
                return _baseObject.NotCanExecuteDisconnectMessage;
            }
        }

        public ConnectionState State
        {
            get
            {
                return _baseObject.State;
            }
        }

        public Zallevia.Connection.Contract.Device.ConnectionString ConnectionString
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

        public string[] ConnectionTypes
        {
            get
            {
                return _baseObject.ConnectionTypes;
            }
        }

        public Zallevia.Connection.Contract.Device.DeviceNotification[] ActiveNotifications
        {
            get
            {
                return _baseObject.ActiveNotifications;
            }
        }

        public bool CanExecuteAcknowledgeErrors
        {
            get
            {
                return _baseObject.CanExecuteAcknowledgeErrors;
            }
        }

        /// <summary>
        /// Maps each remote event object from the adapter to the local handler attached for it, so
        /// the same handler can be detached.
        /// </summary>
        private readonly Dictionary<PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService4EventGeneratedAdapter> _PropertyChangedIDeviceConnectionService4Dictionary = new Dictionary<PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService4EventGeneratedAdapter>();
        /// <summary>
        /// Holds token sources only for calls that did not start cancelled and have not yet
        /// finished.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
        /// <summary>
        /// Looks up the source under the lock but cancels it outside, so callbacks registered on
        /// the token run without the lock held. An unknown or already removed Guid does nothing.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Without a lease there is nothing to unregister or cancel.
            var lease = this.GetLifetimeService() as ILease;
            if (lease == null) return;

            try
            {
                lease.Unregister(this);
            }
            catch
            {
                // Sometimes, e.g. when the AddInHost crashes, then it is already unregistered. We will suppress this exception here.
            }
            // Searches the lease's runtime type for a non-public instance method named Cancel and
            // invokes it without arguments, only if such a method exists.
            var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethodInfo != null) cancelMethodInfo.Invoke(lease, null);
        }
    }
}
