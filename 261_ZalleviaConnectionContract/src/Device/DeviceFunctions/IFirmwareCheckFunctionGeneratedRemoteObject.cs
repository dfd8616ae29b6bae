namespace Zallevia.Connection.Contract.Device.DeviceFunctions{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	using Zallevia.Plugin.Contract.Services;
	using System.AddIn.Contract;
	using System.AddIn.Contract.Automation;
	using System.Reflection;
	using System.Runtime.Remoting.Lifetime;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using System.Collections.Generic;
	using System.Threading;


    // Remote object for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction: 

	public class IFirmwareCheckFunctionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
		private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public IFirmwareCheckFunctionGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction baseObject, ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject; _serviceLibrary = serviceLibrary;_uiDispatcher = serviceLibrary.DispatcherService;
		}    
		private readonly Dictionary<CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject, CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter> _CanExecuteChangedIFirmwareCheckFunctionDictionary = new Dictionary<CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject, CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter>();
		private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
		/// <summary>
		/// Starts the base call under a local token source and stores that source under the
		/// caller's guid so a later Cancel(guid) from the other side can reach it. A guid that is
		/// already stored makes Add throw.
		/// </summary>
		public void CreateChannelAsync(Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareCheckMode mode, bool cancelRunningChecks, RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckChannel> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new CancellationTokenSource();
			// When the caller's token was already cancelled, the source is cancelled before the
			// call starts and is never stored, so Cancel with this guid finds nothing and does
			// nothing.
			if (alreadyCancelled)
				cancellationTokenSource.Cancel();
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			// The completion source carries the channel result, fault or cancellation back across
			// the boundary.
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckChannel>(() => _baseObject.CreateChannelAsync(mode, cancelRunningChecks, cancellationTokenSource.Token), completionSource, _serviceLibrary);
			// The stored source is dropped only after the task finishes, in any state, so Cancel
			// stays valid for the whole run and the dictionary doesn't keep growing.
			if (! alreadyCancelled)
				task.ContinueWith(t =>
				{
					lock(_cancellationTokenSourceDictionary)
					{
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
					}
				});
		}
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.CanCheckFirmware_1552604026

		public bool CanCheckFirmware_1552604026(Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareCheckMode mode)
		{
			return _baseObject.CanCheckFirmware(mode);	
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.System.EventHandler.CanExecuteChanged

		/// <summary>
		/// Each remote handler object gets one local adapter, hooked onto the base event.
		/// Registering the same remote object twice makes Add throw.
		/// </summary>
		public void RegisterCanExecuteChangedIFirmwareCheckFunctionEvent(CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_CanExecuteChangedIFirmwareCheckFunctionDictionary.Add(eventGeneratedRemoteObject, adapter);
			this._baseObject.CanExecuteChanged += adapter.Handler;
		}

		/// <summary>
		/// An unknown remote object is a no-op. The handler is detached before the map entry is
		/// dropped, and the adapter's handle on the remote object is then released.
		/// </summary>
		public void UnregisterCanExecuteChangedIFirmwareCheckFunctionEvent(CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			_CanExecuteChangedIFirmwareCheckFunctionDictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
			if(adapter == null) return;
			this._baseObject.CanExecuteChanged -= adapter.Handler;
			_CanExecuteChangedIFirmwareCheckFunctionDictionary.Remove(eventGeneratedRemoteObject);
			adapter.ReleaseHandle();
		}

		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.System.Collections.Generic.KeyValuePair_2Si0.System.Collections.Generic.KeyValuePair_2Si0.Headers

		public global::System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
		{
			get  {
				global::System.Collections.Generic.KeyValuePair<System.String, System.String>[] returnValue = _baseObject.Headers;
				return returnValue;
			}
			set  {
				// A non-null value is stored as a fresh array built with ToArray. Null passes
				// through unchanged.
				_baseObject.Headers = (value != null) ? System.Linq.Enumerable.ToArray<System.Collections.Generic.KeyValuePair<System.String, System.String>>(value) : null ;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.System.Boolean.CanExecute

		public bool CanExecute
		{
			get  {
				bool returnValue = _baseObject.CanExecute;
				return returnValue;
			}
		}
		#endregion
		#region GeneratedCodeFor_Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction.System.String.Name

		public string Name
		{
			get  {
				string returnValue = _baseObject.Name;
				return returnValue;
			}
		}
		#endregion
		/// <summary>
		/// Only the lookup runs under the lock. Cancel runs outside it, so token callbacks never
		/// run while the dictionary is locked. An unknown or already finished guid is a no-op.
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
		/// Ends this object's remoting lease when its last contract reference is revoked.
		/// Unregister failures are ignored so cleanup still reaches the lease's non-public Cancel,
		/// found by reflection. If that method is absent, nothing more happens.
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
			var method = generatedLifetimetService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			method?.Invoke(generatedLifetimetService, null);
		}
	}
    
    // Remote Event Adapter for Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction: 

#if false // repeat of the class in IFirmwareCheck.Generated.cs, which is built
	public class CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter 
	{
		private readonly CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;
		public CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter(CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			if(wrappedObject != null)
			{
				this._handle = new ContractHandle(wrappedObject);
			}
		}
		/// <summary>
		/// Forwards the base event's args to the remote handler object. The sender is not passed
		/// on.
		/// </summary>
		public void Handler(object sender, EventArgs args)
		{
			_wrappedObject.Invoke(args);
		}

		internal void ReleaseHandle()
		{
			_handle?.Dispose();
			_handle = null;
		}
	}
#endif
    
}
