/*
 * Implements IFirmwareTopologyUpdate on the calling side by forwarding every member to an
 * IFirmwareTopologyUpdateGeneratedRemoteObject across the add-in boundary. Each async method
 * returns the Task of a completion source that the remote side completes. It passes a fresh guid
 * and the token's current state, and hooks the token so that a later cancellation calls the remote
 * Cancel with that guid. Event subscriptions are wrapped in remote event objects kept per
 * delegate, which the remote side calls back through Invoke. Destroy, also run by the finalizer,
 * releases the handle and clears the remote reference.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions{
	using System;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using System.Collections;
	using System.Runtime.Remoting.Lifetime;
	using System.Threading;
	using System.Threading.Tasks;


    // Adapter for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate:
    
	public class IFirmwareTopologyUpdateGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate, IGeneratedTypesBase{
		/// <summary>
		/// Holds a lifetime token on the remote contract for as long as this adapter keeps it, so
		/// the remote object isn't collected while in use; Destroy disposes it.
		/// </summary>
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IFirmwareTopologyUpdateGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Maps each subscribed delegate to the remote event object created for it, so remove can
		/// find and unregister the same object that add registered.
		/// </summary>
		private Dictionary<EventHandler, CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject> _CanExecuteChangedIFirmwareTopologyUpdateDictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject>();

		public IFirmwareTopologyUpdateGeneratedAdapter(IFirmwareTopologyUpdateGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// With a null remote object no handle is made; member calls then hit a null reference,
			// which the async methods turn into faulted tasks.
			this._handle = (remoteObject != null)? new ContractHandle(remoteObject) : null;
		}
		
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.ScanDeviceTypesAsync

		public Task ScanDeviceTypesAsync(System.Threading.CancellationToken ct)
		{
			try
			{
				// A new guid per call names this call's token source on the remote side, so Cancel
				// reaches exactly this operation.
				Guid cancellationTokenGuid = Guid.NewGuid();
				// Read before the remote call: when already cancelled, the remote side cancels its
				// own source at once and stores nothing, so no token registration is made here.
				bool alreadyCancelled = ct.IsCancellationRequested;
				System.Threading.Tasks.Task returnValue = null;
				RemoteCompletionSource<bool> toplevelCompletionSource = null;
				// The remote executer completes this source with the outcome, fault or
				// cancellation; a bool result stands in for the non-generic Task that is returned.
				toplevelCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.ScanDeviceTypesAsync(toplevelCompletionSource, cancellationTokenGuid, alreadyCancelled);
				if (!alreadyCancelled)
				{
					// If the token is cancelled between the check above and this line, Register
					// runs the callback at once, so the remote Cancel still happens.
					var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
					// Disposing the registration when the task ends in any state stops a later
					// cancellation from calling across the boundary for a finished operation.
					toplevelCompletionSource.Task.ContinueWith(t => registration.Dispose());
				}
				returnValue = toplevelCompletionSource.Task;
				return returnValue;
			}
			catch(NullReferenceException ex)
			{
				// A null reference, as after Destroy clears the remote object, is returned as a
				// faulted task instead of being thrown to the caller.
				var failedSource = new TaskCompletionSource<bool>();
				failedSource.SetException(ex);
				return failedSource.Task;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.UpdateFirmwareAsync

		public Task UpdateFirmwareAsync(IProgress<Int32> progress, System.Threading.CancellationToken ct)
		{
			try
			{
				Guid cancellationTokenGuid = Guid.NewGuid();
				bool alreadyCancelled = ct.IsCancellationRequested;
				System.Threading.Tasks.Task returnValue = null;
				RemoteCompletionSource<bool> toplevelCompletionSource = null;
				toplevelCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// The caller's IProgress is wrapped in a remote object so that reports from the
				// other side reach it; a null progress stays null.
				_remoteObject.UpdateFirmwareAsync((progress != null) ? new IProgressGeneratedRemoteObject<Int32>(progress, _serviceLibrary) : null, toplevelCompletionSource, cancellationTokenGuid, alreadyCancelled);
				if (!alreadyCancelled)
				{
					// Same cancellation hookup as ScanDeviceTypesAsync, keyed by this call's own
					// guid.
					var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
					toplevelCompletionSource.Task.ContinueWith(t => registration.Dispose());
				}
				returnValue = toplevelCompletionSource.Task;
				return returnValue;
			}
			catch(NullReferenceException ex)
			{
				var failedSource = new TaskCompletionSource<bool>();
				failedSource.SetException(ex);
				return failedSource.Task;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.EventArgs.CanExecuteChanged

		/// <summary>
		/// Each subscribed delegate maps to one remote event object. A delegate that is already
		/// subscribed is not added a second time.
		/// </summary>
		public event EventHandler CanExecuteChanged
		{
			add  
			{
				if(_CanExecuteChangedIFirmwareTopologyUpdateDictionary.ContainsKey(value))
					return;
				// The remote event object carries this adapter as the sender, so handlers see the
				// adapter rather than the remote base object.
				var eventGeneratedRemoteObject = new CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_CanExecuteChangedIFirmwareTopologyUpdateDictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareTopologyUpdateEvent(eventGeneratedRemoteObject));
			}
			remove  
			{
				// A delegate that was never added finds no entry and is ignored.
				_CanExecuteChangedIFirmwareTopologyUpdateDictionary.TryGetValue(value, out var eventGeneratedRemoteObject);
				if(eventGeneratedRemoteObject == null)
					return;
				// Order matters: the remote side detaches first, then the map entry goes, then
				// Dispose clears the handler and ends the event object's lease.
				Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareTopologyUpdateEvent(eventGeneratedRemoteObject));
				_CanExecuteChangedIFirmwareTopologyUpdateDictionary.Remove(value);
				eventGeneratedRemoteObject?.Dispose();
			}
		}

		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.Zallevia.Connection.Contract.Device.IDeviceType.RootDeviceType

		public Zallevia.Connection.Contract.Device.IDeviceType RootDeviceType
		{
			get  {
				// Each read converts the current remote value through the object creator; nothing
				// is cached here.
				Zallevia.Connection.Contract.Device.IDeviceType returnValue = (global::Zallevia.Connection.Contract.Device.IDeviceType)global::Zallevia.Connection.Contract.Device.IDeviceTypeObjectCreator0.CreateGeneratedAdapter(_remoteObject.RootDeviceType, _serviceLibrary);
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Collections.Generic.IEnumerable_1Zallevia.Connection.Contract.Device.IDeviceType.SubDeviceTypes

		public IEnumerable<global::Zallevia.Connection.Contract.Device.IDeviceType> SubDeviceTypes
		{
			get  {
				// The returned list wraps the remote list contract: reads convert elements to
				// adapters, writes convert adapters back to remote objects.
				System.Collections.Generic.IEnumerable<global::Zallevia.Connection.Contract.Device.IDeviceType> returnValue = global::System.AddIn.Pipeline.CollectionAdapters.ToIList<global::System.Object,global::Zallevia.Connection.Contract.Device.IDeviceType>(_remoteObject.SubDeviceTypes, new global::System.Converter<object, global::Zallevia.Connection.Contract.Device.IDeviceType>((generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<global::Zallevia.Connection.Contract.Device.IDeviceType>(generatedRemoteObject)), new global::System.Converter<global::Zallevia.Connection.Contract.Device.IDeviceType, object>((adapter) => _serviceLibrary.CreateRemoteObject<global::Zallevia.Connection.Contract.Device.IDeviceType>(adapter)));
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Collections.Generic.KeyValuePair_2Si0.System.Collections.Generic.KeyValuePair_2Si0.Headers

		public global::System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
		{
			get  {
				System.Collections.Generic.KeyValuePair<System.String, System.String>[] returnValue = _remoteObject.Headers;
				return returnValue;
			}
			set  {
				// The array is passed on as it is; null stays null.
				_remoteObject.Headers = (value != null) ? value : null;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Boolean.CanExecute

		public bool CanExecute
		{
			get  {
				bool returnValue = _remoteObject.CanExecute;
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.String.Name

		public string Name
		{
			get  {
				string returnValue = _remoteObject.Name;
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_base

		public bool IsGeneratedPipeElementValid()
		{
			// True until Destroy clears the remote object.
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Triggers the destroy since we need to dispose too
		/// </summary>
		public void Destroy()
		{
			try
			{
				// Any exception from disposing, including a null handle, is swallowed so that
				// Destroy, and so the finalizer, never throws.
				_handle.Dispose();
			}catch(Exception){}
			_remoteObject = null;
		}

		~IFirmwareTopologyUpdateGeneratedAdapter()
		{
			Destroy();
		}
		
		#endregion
	}
    
    // Base event adapter for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate: 
	public class CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedAdapter 
	{
		private readonly CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;
		public CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedAdapter(CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			if(wrappedObject != null)
			{
				// The handle keeps the wrapped remote event object alive while this adapter
				// exists; a null wrapped object gets no handle.
				this._handle = new ContractHandle(wrappedObject);
			}
		}
		/// <summary>
		/// Forwards only the args; the sender from the base event is dropped, and the receiving
		/// side supplies its own.
		/// </summary>
		public void Handler(object sender, EventArgs args)
		{
			_wrappedObject.Invoke(args);
		}
	}    

    // Remote event object for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate: 
	public class CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
	{
		/// <summary>
		/// The adapter passed here becomes the sender in Invoke.
		/// </summary>
		private IFirmwareTopologyUpdateGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler _eventHandler;
		public CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject(IFirmwareTopologyUpdateGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._eventHandler = eventHandler;
			this._serviceLibrary = serviceLibrary;
		}
		public void Invoke(EventArgs args)
		{
			// After Dispose the handler is null, so a late callback does nothing.
			_eventHandler?.Invoke(_wrappedObject, args);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// Only the public Dispose path does cleanup.
			if (!disposing) return;
			_eventHandler = null;
			_wrappedObject = null;
			// A null lease means the object has no remoting lifetime to end; errors from
			// Unregister are ignored so disposal completes.
			var generatedLifetimetService = (ILease)GetLifetimeService();
			if (generatedLifetimetService == null) return;
			try
			{
				generatedLifetimetService.Unregister(this);
			}
			catch{}
		}
	}

}
