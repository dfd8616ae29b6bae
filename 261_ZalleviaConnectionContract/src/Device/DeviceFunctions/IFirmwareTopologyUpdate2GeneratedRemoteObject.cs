/*
 * Exposes an IFirmwareTopologyUpdate2 on the add-in side as contract objects the host adapter can
 * call across the AppDomain boundary. Each asynchronous call creates its own
 * CancellationTokenSource and keeps it in a locked dictionary under the caller's Guid until the
 * task finishes. The call runs the base object's method through
 * CrossBoundaryTaskExecuterGeneratedTypes with the host's completion source, and Cancel looks the
 * Guid up and cancels that source. CanExecuteChanged is relayed by pairing each host event remote
 * object with a CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter whose Handler is
 * attached to the base object. OnFinalRevoke ends the remoting lease when the contract is finally
 * revoked.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    
    
    // The 'Remote Object' is a wrapper to make the actual object over an AppDomain border
		public class CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
			/// <summary>
			/// Passed as sender on every raise, so host subscribers see the adapter rather than the
			/// add-in's base object.
			/// </summary>
			private IFirmwareTopologyUpdate2GeneratedAdapter _wrappedObject;

			private ServiceTypeLibrary _serviceLibrary;

			/// <summary>
			/// The host subscriber's handler; Dispose sets it to null, after which Invoke does
			/// nothing.
			/// </summary>
			private System.EventHandler _eventHandler;

			public CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject(IFirmwareTopologyUpdate2GeneratedAdapter wrappedObject, System.EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
			{
				_wrappedObject = wrappedObject;
				_eventHandler = eventHandler;
				_serviceLibrary = serviceLibrary;
			}

			public void Invoke(System.EventArgs args)
			{
					// The handler is copied to a local before the null check, so a concurrent
					// Dispose cannot clear it between the check and the call.
					System.EventHandler handler = _eventHandler;
					if ((handler != null))
					{
						handler(_wrappedObject, args);
					}
			}
        
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Only the disposing path does work. It drops both references and unregisters this
			/// object from its remoting lease, ignoring any failure from Unregister.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_eventHandler = null;
					_wrappedObject = null;
                 //dispose of the remote service lifetime
                 if (this.GetLifetimeService() is System.Runtime.Remoting.Lifetime.ILease lifetime)
                 {
                     try
                     {
                         lifetime.Unregister(this);
                     }
                     catch
                     { }
                 }
                }
			}
        
    }
    
    public class IFirmwareTopologyUpdate2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        // This is where the real object on the addin side is
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2 _baseObject;
        // This is a helper object to create remote objects
        private ServiceTypeLibrary _serviceLibrary;
        // needed to switch to the UI thread
        private readonly IDispatcherService _uiDispatcher;
        // variables for events
        private System.Collections.Generic.Dictionary< CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject, CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter> _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject, CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter>();
        // track the cancellation token here
        private readonly System.Collections.Generic.Dictionary<Guid,System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<Guid, CancellationTokenSource>();
        
        /// <summary>
        /// Reads the dispatcher service from serviceLibrary right away, so serviceLibrary must not
        /// be null.
        /// </summary>
        public IFirmwareTopologyUpdate2GeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// With alreadyCancelled, the source is cancelled before the base method starts and is
        /// never registered, so a later Cancel for that Guid finds nothing. Otherwise the source
        /// stays under the Guid until the task completes. A Guid that is already present makes
        /// Dictionary.Add throw, which is why the adapter makes a new one per call.
        /// </summary>
        public void ScanDeviceTypesAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // register new cancellation token
            System.Threading.CancellationTokenSource source = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled == true)
            { 
                source.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, source);
                }
            }
            // The local function gives the executer a delegate that starts the base method with
            // this call's token.
            Task CancellableTask()
            {
                return ((IFirmwareTopologyUpdate)(_baseObject)).ScanDeviceTypesAsync(source.Token);
            }
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(CancellableTask, completionSource, _serviceLibrary);
            if (alreadyCancelled == false)
            {
                // The continuation runs whether the task succeeded, faulted or was cancelled, so
                // finished calls leave no entries behind. Every access to the dictionary takes the
                // same lock.
                task.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        
        /// <summary>
        /// Uses the same registration and cleanup as ScanDeviceTypesAsync. Inside the delegate the
        /// progress remote object is wrapped in an IProgressGeneratedAdapter, so the base object
        /// receives a plain IProgress&lt;int&gt;, and null stays null.
        /// </summary>
        public void UpdateFirmwareAsync(Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // register new cancellation token
            System.Threading.CancellationTokenSource source = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled == true)
            { 
                source.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, source);
                }
            }
            Task CancellableTask()
            {
                return ((IFirmwareTopologyUpdate)(_baseObject)).UpdateFirmwareAsync(((progress == null)
                                ? null
                                : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), source.Token);
            }
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(CancellableTask, completionSource, _serviceLibrary);
            if (alreadyCancelled == false)
            {
                task.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        
        public void RegisterCanExecuteChangedIFirmwareTopologyUpdate2Event(CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Pairs the host's event object with a new handler adapter and attaches that adapter's
            // Handler to the base object's event. Registering the same event object twice makes
            // Dictionary.Add throw before anything is subscribed.
            CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter eventHandler = new CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.Add(eventGeneratedRemoteObject, eventHandler);
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecuteChanged += new System.EventHandler(eventHandler.Handler);
        }
        
        public void UnregisterCanExecuteChangedIFirmwareTopologyUpdate2Event(CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter eventHandler;
            // An unknown event object returns without change. The new EventHandler below still
            // removes the one added in Register, because delegates for the same method on the same
            // instance compare equal.
            _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandler);
            if ((eventHandler == null))
            {
                return;
            }
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecuteChanged -= new System.EventHandler(eventHandler.Handler);
            _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public System.AddIn.Contract.IListContract<object> FirmwareUpdateDeviceInformation
        {
            get
            {
                    // ToList takes a snapshot of the base object's sequence at read time. Each
                    // element crosses as a remote object from the service library, and elements
                    // written back through the contract become adapters.
                    return CollectionAdapters.ToIListContract<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation, object>(_baseObject.FirmwareUpdateDeviceInformation.ToList(), (Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(generatedRemoteObject));
            }
        }
        
        public object RootDeviceType
        {
            get
            {
                    // Returned as object so that only a contract crosses the boundary; the host
                    // adapter builds the IDeviceType adapter from it.
                    return ((object)(Zallevia.Connection.Contract.Device.IDeviceTypeObjectCreator0.CreateGeneratedRemoteObject(((IFirmwareTopologyUpdate)(_baseObject)).RootDeviceType, _serviceLibrary)));
            }
        }
        
        public System.AddIn.Contract.IListContract<object> SubDeviceTypes
        {
            get
            {
                    return CollectionAdapters.ToIListContract<Zallevia.Connection.Contract.Device.IDeviceType, object>(((IFirmwareTopologyUpdate)(_baseObject)).SubDeviceTypes.ToList(), (Zallevia.Connection.Contract.Device.IDeviceType realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.IDeviceType>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.IDeviceType>(generatedRemoteObject));
            }
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Headers;
            }
            // The incoming array is copied before it is stored, and null is stored as null.
            set
            {
                    ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Headers = ((value != null)
                                ? value.ToArray()
                                : null);
            }
        }
        
        public bool CanExecute
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecute;
            }
        }
        
        public string Name
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Name;
            }
        }
        
        public void Cancel(System.Guid cancellationGuid)
        {
            System.Threading.CancellationTokenSource registeredCancellationTokenSource = null;
            // The lookup happens under the lock but the cancel happens outside it, so callbacks
            // registered on the token do not run while the lock is held. An unknown Guid is
            // ignored, for example one from a call that has finished or that started already
            // cancelled.
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid,out registeredCancellationTokenSource);
            }
            if (registeredCancellationTokenSource != null)
            {
                registeredCancellationTokenSource.Cancel();
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// After the base revoke, the lease is unregistered with any failure ignored. Then the
        /// lease type's non-public instance method named Cancel, if one exists, is found by
        /// reflection and invoked, and exceptions from that invoke are not caught.
        /// </summary>
        protected override void OnFinalRevoke()
        {
         base.OnFinalRevoke();
         //dispose of the remote service lifetime
         if (this.GetLifetimeService() is System.Runtime.Remoting.Lifetime.ILease lifetime)
         {
             try
             {
                 lifetime.Unregister(this);
             } catch {}
             var cancelMethod = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
             cancelMethod?.Invoke(lifetime, null);
         }
        }
    }
}
