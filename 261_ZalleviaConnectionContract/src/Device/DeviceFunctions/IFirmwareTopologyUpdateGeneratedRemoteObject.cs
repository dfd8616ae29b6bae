/*
 * Runs calls that arrive from the adapter across the boundary against the real
 * IFirmwareTopologyUpdate. Each async call gets a local CancellationTokenSource, kept under the
 * caller's guid while the task runs so that Cancel(guid) can reach it. A completion source carries
 * the outcome back. Event registrations map each incoming remote event object to a local adapter
 * attached to the base event. Device type values go out as remote objects and come in as adapters.
 * OnFinalRevoke ends this object's lease.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using System.AddIn.Contract;
	using System.AddIn.Contract.Automation;
	using System.Reflection;
	using System.Runtime.Remoting.Lifetime;
	using System.Collections.Generic;
	using System.Threading;


    // Remote object for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate: 

	public class IFirmwareTopologyUpdateGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
		private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public IFirmwareTopologyUpdateGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate baseObject, ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject; _serviceLibrary = serviceLibrary;_uiDispatcher = serviceLibrary.DispatcherService;
		}    
		/// <summary>
		/// Keeps the adapter made for each remote event object so that unregister detaches the very
		/// delegate that register attached.
		/// </summary>
		private readonly Dictionary<CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject, CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedAdapter> _CanExecuteChangedIFirmwareTopologyUpdateDictionary = new Dictionary<CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject, CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedAdapter>();
		/// <summary>
		/// Shared by both async methods and Cancel; every access locks on the dictionary itself.
		/// </summary>
		private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
		public void ScanDeviceTypesAsync(RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new CancellationTokenSource();
			// An already cancelled call starts with a cancelled token and is never stored, so
			// Cancel with its guid finds nothing.
			if (alreadyCancelled)
				cancellationTokenSource.Cancel();
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					// Add throws on a guid already stored; the adapter makes a new guid for each
					// call.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			// ExecuteTask hands the base task's outcome to the completion source.
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ScanDeviceTypesAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);
			// The entry is removed only when the task ends in any state, so Cancel works for the
			// whole run and the map doesn't grow.
			if (! alreadyCancelled)
				task.ContinueWith(t =>
				{
					lock(_cancellationTokenSourceDictionary)
					{
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
					}
				});
		}
		public void UpdateFirmwareAsync(IProgressGeneratedRemoteObject<Int32> progress, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
				cancellationTokenSource.Cancel();
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			// The incoming progress remote object is wrapped back into an IProgress so that base
			// reports travel to the caller; null stays null.
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UpdateFirmwareAsync(progress != null? new IProgressGeneratedAdapter<Int32>(progress, _serviceLibrary) : null, cancellationTokenSource.Token), completionSource, _serviceLibrary);
			if (! alreadyCancelled)
				task.ContinueWith(t =>
				{
					lock(_cancellationTokenSourceDictionary)
					{
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
					}
				});
		}
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.EventHandler.CanExecuteChanged

		public void RegisterCanExecuteChangedIFirmwareTopologyUpdateEvent(CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_CanExecuteChangedIFirmwareTopologyUpdateDictionary.Add(eventGeneratedRemoteObject, adapter);
			// Registering the same remote object twice makes Add throw before the handler is
			// attached a second time.
			this._baseObject.CanExecuteChanged += adapter.Handler;
		}

		public void UnregisterCanExecuteChangedIFirmwareTopologyUpdateEvent(CanExecuteChangedIFirmwareTopologyUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			_CanExecuteChangedIFirmwareTopologyUpdateDictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
			if(adapter == null) return;
			// An unknown remote object returns above; otherwise the handler is detached before the
			// map entry is dropped.
			this._baseObject.CanExecuteChanged -= adapter.Handler;
			_CanExecuteChangedIFirmwareTopologyUpdateDictionary.Remove(eventGeneratedRemoteObject);
		}

		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.Zallevia.Connection.Contract.Device.IDeviceType.RootDeviceType

		public object RootDeviceType
		{
			get  {
				// Handed out as a plain object, the contract form of the device type built by the
				// object creator.
				object returnValue = global::Zallevia.Connection.Contract.Device.IDeviceTypeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.RootDeviceType, _serviceLibrary);
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Collections.Generic.IEnumerable_1Zallevia.Connection.Contract.Device.IDeviceType.SubDeviceTypes

		public IListContract<object> SubDeviceTypes
		{
			get  {
				// ToList takes a snapshot of the base sequence at read time; later changes to that
				// sequence don't show in the returned list.
				global::System.AddIn.Contract.IListContract<global::System.Object> returnValue = global::System.AddIn.Pipeline.CollectionAdapters.ToIListContract<global::Zallevia.Connection.Contract.Device.IDeviceType, global::System.Object>(_baseObject.SubDeviceTypes.ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<global::Zallevia.Connection.Contract.Device.IDeviceType>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<global::Zallevia.Connection.Contract.Device.IDeviceType>(generatedRemoteObject));
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Collections.Generic.KeyValuePair_2Si0.System.Collections.Generic.KeyValuePair_2Si0.Headers

		public global::System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
		{
			get  {
				global::System.Collections.Generic.KeyValuePair<System.String, System.String>[] returnValue = _baseObject.Headers;
				return returnValue;
			}
			set  {
				// A non-null value is copied with ToArray, so later changes to the received array
				// don't reach the stored headers.
				_baseObject.Headers = (value != null) ? System.Linq.Enumerable.ToArray<System.Collections.Generic.KeyValuePair<System.String, System.String>>(value) : null ;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.Boolean.CanExecute

		public bool CanExecute
		{
			get  {
				bool returnValue = _baseObject.CanExecute;
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate.System.String.Name

		public string Name
		{
			get  {
				string returnValue = _baseObject.Name;
				return returnValue;
			}
		}
		#endregion
		/// <summary>
		/// Only the lookup runs under the lock; Cancel runs outside it so token callbacks never run
		/// while the map is locked, and an unknown guid is a no-op.
		/// </summary>
		public void Cancel(Guid cancellationGuid)
		{
			CancellationTokenSource timeout = null;
			lock(_cancellationTokenSourceDictionary)
			{
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out timeout);
			}
			timeout?.Cancel();
		}
		#region GeneratedCodeFor_base

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		#endregion
		
		/// <summary>
		/// Ends this object's lease when its last contract reference is revoked; Unregister errors
		/// are ignored so cleanup still reaches the lease's non-public Cancel.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var generatedLifetimetService = (ILease)GetLifetimeService();
			if (generatedLifetimetService == null) return;
			try
			{
				generatedLifetimetService.Unregister(this);
			}
			catch{}
			// Found by reflection; if no such method exists, nothing more happens.
			var method = generatedLifetimetService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			method?.Invoke(generatedLifetimetService, null);
		}
	}
    
    // Remote Event Adapter for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate: 

	public class CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter 
	{
		private readonly CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;
		public CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedAdapter(CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			if(wrappedObject != null)
			{
				// The handle keeps the wrapped remote event object alive while this adapter
				// exists.
				this._handle = new ContractHandle(wrappedObject);
			}
		}
		public void Handler(object sender, EventArgs args)
		{
			// Only the args are forwarded; the sender is not passed on.
			_wrappedObject.Invoke(args);
		}
	}
    
}
