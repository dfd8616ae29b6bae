/*
 * Exposes an IDeviceConnectionService3 object across the add-in boundary in the same shape as the
 * IDeviceConnectionService2 remote object, and adds the State2 and ConnectionQuality properties.
 * Async calls wrap the service method for CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask,
 * which reports the outcome through the caller's completion source. ConnectAsync and Cancel share
 * a Guid-keyed dictionary of cancellation sources, and each connect's entry exists from just
 * before the call starts until its task completes. Register and Unregister pair each event remote
 * object with a PropertyChangedIDeviceConnectionService3EventGeneratedAdapter attached to the
 * service's PropertyChanged. The file ends with the adapter for IDeviceConnectionService4 events.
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
    /// Remote target of IDeviceConnectionService3GeneratedAdapter. The adapter's ContractHandle
    /// keeps it alive, and OnFinalRevoke cleans up its lease once the last lifetime token is
    /// revoked.
    /// </summary>
    public class IDeviceConnectionService3GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IDeviceConnectionService3 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Add throws if one event remote object is registered twice.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService3EventGeneratedAdapter> _PropertyChangedIDeviceConnectionService3Dictionary = new System.Collections.Generic.Dictionary<PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject, PropertyChangedIDeviceConnectionService3EventGeneratedAdapter>();
        /// <summary>
        /// ConnectAsync, the completion continuation and Cancel can touch this on different
        /// threads, so each access takes a lock on it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public IDeviceConnectionService3GeneratedRemoteObject(IDeviceConnectionService3 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        /// <summary>
        /// The service method is reached through IDeviceConnectionService. ExecuteTask runs it and
        /// passes its outcome to completionSource, which completes the task the adapter returned.
        /// </summary>
        public void AcknowledgeErrorsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDeviceConnectionService)_baseObject).AcknowledgeErrorsAsync()
            , completionSource, _serviceLibrary);
        }
      
        /// <summary>
        /// Example: the adapter passes a new Guid G with alreadyCancelled false. A source S is
        /// filed under G and the connect runs with S. A Cancel(G) from the adapter cancels S, and
        /// when the connect's task ends the entry for G is removed.
        /// </summary>
        public void ConnectAsync(ConflictResolution conflictResolution, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            // With alreadyCancelled true the connect still runs, but with a source that is
            // cancelled from the start and can't be reached through Cancel.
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
            // The service sees only this locally created source, never the caller's; cancellation
            // crosses the boundary as a Cancel(Guid) call.
            var task = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDeviceConnectionService)_baseObject).ConnectAsync(conflictResolution, cancellationTokenSource), 
                                                             completionSource, 
                                                             _serviceLibrary);
            if (!alreadyCancelled)
            {
                // The continuation runs on any outcome (success, fault or cancellation), so
                // finished connects leave no entries behind.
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
      
        /// <summary>
        /// Called from the adapter's Dispose; the cast throws InvalidCastException if the base
        /// object does not implement IDisposable.
        /// </summary>
        public void Dispose_56182074()
        {
            ((global::System.IDisposable)_baseObject).Dispose();
        }

        /// <summary>
        /// After this, each change on the service reaches the adapter's Handler, which forwards it
        /// to the event remote object on the subscriber's side.
        /// </summary>
        public void RegisterPropertyChangedIDeviceConnectionService3Event(PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var newAdapter = new PropertyChangedIDeviceConnectionService3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIDeviceConnectionService3Dictionary.Add(eventGeneratedRemoteObject, newAdapter);
            ((INotifyPropertyChanged)_baseObject).PropertyChanged += newAdapter.Handler;
        }

        public void UnregisterPropertyChangedIDeviceConnectionService3Event(PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIDeviceConnectionService3EventGeneratedAdapter adapter;
            _PropertyChangedIDeviceConnectionService3Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // A missing entry means nothing was registered for this object, so nothing is
            // detached.
            if (adapter != null)
            {
                ((INotifyPropertyChanged)_baseObject).PropertyChanged -= adapter.Handler;
                _PropertyChangedIDeviceConnectionService3Dictionary.Remove(eventGeneratedRemoteObject);
            }
        }
    
        /// <summary>
        /// State2 and ConnectionQuality come straight from IDeviceConnectionService3; the other
        /// members are read through casts to IDeviceConnectionService2 or IDeviceConnectionService.
        /// </summary>
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionState2  State2 { get{ return _baseObject.State2; } }
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionQuality  ConnectionQuality { get{ return _baseObject.ConnectionQuality; } }
        public  bool  CanExecuteConnect { get{ return ((IDeviceConnectionService2)_baseObject).CanExecuteConnect; } }
        public  string  NotCanExecuteConnectMessage { get{ return ((IDeviceConnectionService2)_baseObject).NotCanExecuteConnectMessage; } }
        public  bool  CanExecuteDisconnect { get{ return ((IDeviceConnectionService2)_baseObject).CanExecuteDisconnect; } }
        public  string  NotCanExecuteDisconnectMessage { get{ return ((IDeviceConnectionService2)_baseObject).NotCanExecuteDisconnectMessage; } }
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionState  State { get{ return ((IDeviceConnectionService)_baseObject).State; } }
        public  Zallevia . Connection . Contract . Device . ConnectionString  ConnectionString { get{ return ((IDeviceConnectionService)_baseObject).ConnectionString; } set{  ((IDeviceConnectionService)_baseObject).ConnectionString = value; } }
        public  System . String [ ]  ConnectionTypes { get{ return ((IDeviceConnectionService)_baseObject).ConnectionTypes; } }
        public  Zallevia . Connection . Contract . Device . DeviceNotification [ ]  ActiveNotifications { get{ return ((IDeviceConnectionService)_baseObject).ActiveNotifications; } }
        public  bool  CanExecuteAcknowledgeErrors { get{ return ((IDeviceConnectionService)_baseObject).CanExecuteAcknowledgeErrors; } }
      
        /// <summary>
        /// Unknown Guids are ignored, including those of completed or pre-cancelled connects. The
        /// source is cancelled outside the lock because Cancel runs the token's callbacks
        /// synchronously.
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

        /// <summary>
        /// Same lease cleanup as the IDeviceConnectionService2 remote object: stop sponsoring the
        /// lease and ignore failures, then invoke a non-public Cancel method on the lease's runtime
        /// type, with no arguments, if reflection finds one.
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
            var cancelMethod = lifeTimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifeTimeService, null);
        }
    
    }
    /// <summary>
    /// Forwards in the same way as the IDeviceConnectionService3 event adapter, for
    /// IDeviceConnectionService4 events. A ContractHandle keeps the event remote object alive, and
    /// Handler sends serializable args without the original sender.
    /// </summary>
    public class PropertyChangedIDeviceConnectionService4EventGeneratedAdapter
    {
		
        private readonly PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		
        public PropertyChangedIDeviceConnectionService4EventGeneratedAdapter(PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
			
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;

            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
		}

        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
		
    }
}
