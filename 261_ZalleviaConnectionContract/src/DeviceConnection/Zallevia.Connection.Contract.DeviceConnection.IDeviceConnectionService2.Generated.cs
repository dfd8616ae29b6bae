/*
 * Exposes an IDeviceConnectionService2 object across an add-in boundary and passes calls, property
 * reads and PropertyChanged events through to it. Async methods hand the wrapped service call and
 * a RemoteCompletionSource to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, which drives
 * the caller's completion source. ConnectAsync files a locally created CancellationTokenSource
 * under a caller-supplied Guid, so a later Cancel with that Guid can reach the running connect. A
 * continuation drops the entry when the task ends. Event subscriptions are kept as pairs of remote
 * event object and adapter, so Unregister can detach the same handler it attached. The file also
 * holds the PropertyChanged adapter used by the IDeviceConnectionService3 remote object.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Remote side of the IDeviceConnectionService2 contract. As a ContractBase it stays alive
    /// while lifetime tokens or its remoting lease hold it, and OnFinalRevoke runs when its last
    /// lifetime token is revoked, as happens when the last ContractHandle on it is disposed.
    /// </summary>
    public class IDeviceConnectionService2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IDeviceConnectionService2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Keyed by the remote event object, so each one maps to exactly one adapter; Add throws if
        /// the same object is registered twice.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService2EventGeneratedAdapter> _PropertyChangedIDeviceConnectionService2Dictionary = new System.Collections.Generic.Dictionary<PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService2EventGeneratedAdapter>();
        /// <summary>
        /// ConnectAsync, its completion continuation and Cancel can run on different threads and
        /// all use this dictionary, so every access takes a lock on it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();

        public IDeviceConnectionService2GeneratedRemoteObject(IDeviceConnectionService2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        public void AcknowledgeErrorsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDeviceConnectionService)_baseObject).AcknowledgeErrorsAsync()
            , completionSource, _serviceLibrary);
        }
      
        /// <summary>
        /// The service receives a source created here, not the caller's; the caller's cancellation
        /// arrives later as a call to Cancel(cancellationSourceGuid).
        /// </summary>
        public void ConnectAsync(ConflictResolution conflictResolution, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            // When the caller's token was already cancelled, the new source is cancelled before
            // the connect starts and is never filed, so a Cancel for this Guid finds nothing and
            // does nothing.
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                // Filed before ExecuteTask starts the connect, so a Cancel that arrives while the
                // connect runs finds the source; a repeated Guid would make Add throw.
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            var task = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDeviceConnectionService)_baseObject).ConnectAsync(conflictResolution, cancellationTokenSource), 
                                                             completionSource, 
                                                             _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Runs whether the connect succeeds, fails or is cancelled, so the entry exists
                // only while the connect is in progress, and a later Cancel is a no-op.
                task.ContinueWith(t =>
                    {
                        lock (_cancellationTokenSourceDictionary)
                        {
                            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                        }
                    });
            }
        }
      
        public void DisconnectAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDeviceConnectionService)_baseObject).DisconnectAsync()
            , completionSource, _serviceLibrary);
        }
      
        public void Dispose_56182074()
        {
            ((global::System.IDisposable)_baseObject).Dispose();
        }

        /// <summary>
        /// Wraps the remote event object in an adapter and subscribes the adapter's Handler to the
        /// service's PropertyChanged, so each property change is forwarded back across the
        /// boundary.
        /// </summary>
        public void RegisterPropertyChangedIDeviceConnectionService2Event(PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var newAdapter = new PropertyChangedIDeviceConnectionService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIDeviceConnectionService2Dictionary.Add(eventGeneratedRemoteObject, newAdapter);
            ((INotifyPropertyChanged)_baseObject).PropertyChanged += newAdapter.Handler;
        }

        /// <summary>
        /// An object that was never registered, or was already unregistered, leaves both the event
        /// and the dictionary unchanged.
        /// </summary>
        public void UnregisterPropertyChangedIDeviceConnectionService2Event(PropertyChangedIDeviceConnectionService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIDeviceConnectionService2EventGeneratedAdapter adapter;
            _PropertyChangedIDeviceConnectionService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter != null)
            {
                ((INotifyPropertyChanged)_baseObject).PropertyChanged -= adapter.Handler;
                _PropertyChangedIDeviceConnectionService2Dictionary.Remove(eventGeneratedRemoteObject);
            }
        }
    
        public  bool  CanExecuteConnect { get{ return _baseObject.CanExecuteConnect; } }
        public  string  NotCanExecuteConnectMessage { get{ return _baseObject.NotCanExecuteConnectMessage; } }
        public  bool  CanExecuteDisconnect { get{ return _baseObject.CanExecuteDisconnect; } }
        public  string  NotCanExecuteDisconnectMessage { get{ return _baseObject.NotCanExecuteDisconnectMessage; } }
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionState  State { get{ return ((IDeviceConnectionService)_baseObject).State; } }
        public  Zallevia . Connection . Contract . Device . ConnectionString  ConnectionString { get{ return ((IDeviceConnectionService)_baseObject).ConnectionString; } set{  ((IDeviceConnectionService)_baseObject).ConnectionString = value; } }
        public  System . String [ ]  ConnectionTypes { get{ return ((IDeviceConnectionService)_baseObject).ConnectionTypes; } }
        public  Zallevia . Connection . Contract . Device . DeviceNotification [ ]  ActiveNotifications { get{ return ((IDeviceConnectionService)_baseObject).ActiveNotifications; } }
        public  bool  CanExecuteAcknowledgeErrors { get{ return ((IDeviceConnectionService)_baseObject).CanExecuteAcknowledgeErrors; } }
      
        /// <summary>
        /// Looks the source up under the lock but cancels it outside, because
        /// CancellationTokenSource.Cancel runs registered callbacks synchronously; this way those
        /// callbacks don't run while other threads wait on the lock.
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

        /// <summary>
        /// True while a service object is wrapped; nothing in this class clears _baseObject, so the
        /// result reflects what the constructor received.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Detaches this object as a sponsor of its own remoting lease, ignoring any failure, so
        /// the lease is no longer renewed on its behalf; a null lease leaves nothing to detach.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifeTimeService = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lifeTimeService == null) return;
            try
            {
                lifeTimeService.Unregister(this);
            }
            catch
            {
            }
            // Reflection takes the first non-public instance method named Cancel on the lease's
            // runtime type and invokes it with no arguments; when there is none, the
            // null-conditional call skips it.
            var cancelMethod = lifeTimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifeTimeService, null);
        }
    
    }
    /// <summary>
    /// Attached to an IDeviceConnectionService3 service's PropertyChanged by the remote object in
    /// the Service3 file, and forwards each change to the event remote object on the subscriber's
    /// side.
    /// </summary>
    public class PropertyChangedIDeviceConnectionService3EventGeneratedAdapter
    {
		
        private readonly PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		
        public PropertyChangedIDeviceConnectionService3EventGeneratedAdapter(PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
			
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;

            if (wrappedObject != null)
            {
                // The ContractHandle holds a lifetime token on the event remote object for as long
                // as the handle is held, so the object isn't revoked while this adapter still
                // forwards to it.
                _handle = new ContractHandle(wrappedObject);
            }
		}

        /// <summary>
        /// The original sender is dropped and the args are wrapped in
        /// SerializeablePropertyChangedEventArgs so they can cross the boundary; the receiving side
        /// supplies its own adapter as sender.
        /// </summary>
        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
		
    }
}
