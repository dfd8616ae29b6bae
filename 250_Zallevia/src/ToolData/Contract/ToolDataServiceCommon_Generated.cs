using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ToolData.Contract
{
	/// <summary>
	/// This remote object is exposed across the add-in boundary and wraps an IToolDataService. Each
	/// call is adapted between contract and local types.
	/// </summary>
	public class IToolDataServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IToolDataService _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public IToolDataServiceGeneratedRemoteObject(IToolDataService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			this._uiDispatcher = serviceLibrary.DispatcherService;
		}

		///<remarks>
		///Sets the proper transaction for the upcoming changes to the data.
		///</remarks>
		public void SaveAsync(object transaction, RemoteCompletionSource<bool> completionSource)
		{
			// The service call runs through CrossBoundaryTaskExecuterGeneratedTypes, which ties
			// the returned task to the remote completion source. A null transaction stays null and
			// is not adapted.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.SaveAsync(((transaction == null) ? (null) : ((Zallevia.ToolData.Contract.ITransaction)ITransactionObjectCreator0.CreateGeneratedAdapter(transaction, this._serviceLibrary)))))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Replaces the complete data set in the service. The service reallocates memory for the old data.
		///</remarks>
		public void LoadAsync(IListContract<object> savedDataSets, RemoteCompletionSource<bool> completionSource)
		{
			// The list contract is wrapped lazily: items become IDataSet adapters on reads and
			// remote objects on writes, so no copy is made on this side.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.LoadAsync(
				(CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(savedDataSets, (generatedRemoteObject) =>
					{
						return (Zallevia.ToolData.Contract.IDataSet)this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
					}, (adapter) =>
					{
						return (object)this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter);
					})

				)))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Copies a list of data sets to a list of data contracts.
		///</remarks>
		public void CopyToAsync(RemoteCompletionSource<IEnumerable<Zallevia.ToolData.Contract.IDataSet>> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.CopyToAsync())
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Pastes a list of data contracts in to a list of data sets.
		///</remarks>
		public void PasteFromAsync(IListContract<object> copiedDataSets, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.PasteFromAsync(
				(CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(copiedDataSets, (generatedRemoteObject) =>
					{
						return (Zallevia.ToolData.Contract.IDataSet)this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
					}, (adapter) =>
					{
						return (object)this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter);
					})

				)))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Initialize the content in the service with a new and empty transaction.
		///</remarks>
		public void ResetAsync(RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.ResetAsync())
			, completionSource, this._serviceLibrary
			);
		}

		/// <summary>
		/// The numeric suffix keeps this member distinct from Dispose on the contract surface. The
		/// adapter's Dispose forwards here, which disposes the service itself.
		/// </summary>
		public void Dispose_56182074()
		{
			_baseObject.Dispose();			
		}

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void RegisterIsSaveRequiredChangedIToolDataServiceEvent(IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			// Each remote event object gets one local adapter, whose Handler is subscribed to the
			// service. Registering the same remote object twice makes Dictionary.Add throw before
			// the second subscription happens.
			var adapter = new IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
				this._IsSaveRequiredChangedIToolDataServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
			_baseObject.IsSaveRequiredChanged += adapter.Handler;
		}
		/// <summary>
		/// This dictionary maps each remote event object to the adapter whose Handler is
		/// subscribed. Unregistering needs that exact adapter to detach the same delegate.
		/// </summary>
		private readonly Dictionary<IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject, IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter> _IsSaveRequiredChangedIToolDataServiceDictionary = new Dictionary<IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject, IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter>();

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void UnregisterIsSaveRequiredChangedIToolDataServiceEvent(IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter adapter;
			// A remote object that was never registered, or was already removed, leaves adapter
			// null, and the call returns without changes.
			_IsSaveRequiredChangedIToolDataServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if(adapter == null)
			{
				return ;
			}
			_baseObject.IsSaveRequiredChanged -= adapter.Handler;
			_IsSaveRequiredChangedIToolDataServiceDictionary.Remove(eventGeneratedRemoteObject);
		}

		///<remarks>
		///Indicates that changes have been made that could be saved since the last save.
		///</remarks>
		public bool IsSaveRequired {
			get {
				// Read through on every access and never cached, so each read crosses the
				// boundary.
				return _baseObject.IsSaveRequired;
			}
		}
		/// <summary>
		/// The element counts as valid only while the wrapped service reference is set.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// When the last contract token is revoked, the lease is unregistered from the lifetime
		/// service so that remoting stops renewing this object. Any failure during unregistering is
		/// ignored so that the cancel step below still runs.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = GetLifetimeService() as ILease;
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				// The lease is cancelled through a non-public instance method named "Cancel",
				// found by reflection. If the runtime's lease type has no such method, this step
				// is skipped and the lease runs until its normal expiry.
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name=="Cancel");
				if (cancelMethod != null)
				{
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}

	///<remarks>
	///Event is emitted whenever the data within the service is changed.
	///</remarks>
	public class IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter
	{
		private readonly IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// The ContractHandle keeps the wrapped event contract alive across the boundary for as
		/// long as this adapter exists. It is not created when the wrapped object is null.
		/// </summary>
		private ContractHandle _handle;

		public IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter(IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				this._handle = new ContractHandle(wrappedObject);
			}
		}

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void Handler(object sender, Zallevia.ToolData.Contract.SaveRequiredEventArgs args)
		{
			// The event arguments are converted into a remote object before crossing the boundary.
			// The receiving side converts them back into an adapter before raising the handler.
			this._wrappedObject.Invoke(
				((Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject)SaveRequiredEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary)));
		}
	}

	///<summary>
	///This class implements a version 1 interface which can be connected to the GeneratedRemoteObject.
	///</summary>
	public class IToolDataService1GeneratedAdapter : IToolDataService1, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IToolDataService1GeneratedRemoteObject _remoteObject;

		public IToolDataService1GeneratedAdapter(IToolDataService1GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// The handle is taken only for a non-null remote object. Destroy relies on its
			// exception handling for the null case.
			this._handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		public void SetProjectName(System.String projectName)
		{
			// Forwards to the suffixed remote member, which sets the project name directly on the
			// service.
			_remoteObject.SetProjectName_287573087(projectName); 
		}

		#region Zallevia.ToolData.Implementation.Contracts.IToolDataService Members
		///<remarks>
		///Sets the proper transaction for the upcoming changes to the data.
		///</remarks>
		public Task SaveAsync(ITransaction transaction)
		{
			// A NullReferenceException is returned as a faulted Task instead of being thrown. This
			// covers calls made after Destroy has cleared _remoteObject, and a null argument.
			try
			{
				RemoteCompletionSource<bool> remoteCompletionSource = 
					null;
					remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// A null transaction is passed as null rather than wrapped, and the remote side
				// maps null back to null.
				this._remoteObject.SaveAsync(((transaction == null) ? (null) : (ITransactionObjectCreator0.CreateGeneratedRemoteObject(transaction, this._serviceLibrary))), remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		///<remarks>
		///Replaces the complete data set in the service. The service reallocates memory for the old data.
		///</remarks>
		public Task LoadAsync(IEnumerable<Zallevia.ToolData.Contract.IDataSet> savedDataSets)
		{
			try
			{
				RemoteCompletionSource<bool> remoteCompletionSource = 
					null;
					remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			   // The input sequence is materialized with ToList so that it is enumerated exactly
			   // once, on this side of the boundary. Each item is wrapped as a remote object on
			   // the way out and turned back into an adapter on reads.
			   this._remoteObject.LoadAsync(
					(CollectionAdapters.ToIListContract<Zallevia.ToolData.Contract.IDataSet, object>(savedDataSets.ToList(), (realValue) =>
						{
							return this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(realValue);
						}, (generatedRemoteObject) =>
						{
							return this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
						}

					)), remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		///<remarks>
		///Copies a list of data sets to a list of data contracts.
		///</remarks>
		public Task<IEnumerable<Zallevia.ToolData.Contract.IDataSet>> CopyToAsync()
		{
			try
			{
				RemoteCompletionSource<IEnumerable<Zallevia.ToolData.Contract.IDataSet>> remoteCompletionSource = 
					null;
					// The list-specific completion source is used because the result is a
					// collection of data sets that must be adapted element by element.
					remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(_serviceLibrary);
				this._remoteObject.CopyToAsync(remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException<IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(ex);
			}
		}

		///<remarks>
		///Pastes a list of data contracts in to a list of data sets.
		///</remarks>
		public Task PasteFromAsync(IEnumerable<Zallevia.ToolData.Contract.IDataSet> copiedDataSets)
		{
			try
			{
				RemoteCompletionSource<bool> remoteCompletionSource = 
					null;
					remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			   this._remoteObject.PasteFromAsync(
					(CollectionAdapters.ToIListContract<Zallevia.ToolData.Contract.IDataSet, object>(copiedDataSets.ToList(), (realValue) =>
						{
							return this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(realValue);
						}, (generatedRemoteObject) =>
						{
							return this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
						}

					)), remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		///<remarks>
		///Initialize the content in the service with a new and empty transaction.
		///</remarks>
		public Task ResetAsync()
		{
			try
			{
				RemoteCompletionSource<bool> remoteCompletionSource = 
					null;
					remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				this._remoteObject.ResetAsync(remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		public void Dispose()
		{
			this._remoteObject.Dispose_56182074();
		}

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public event EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> IsSaveRequiredChanged
		{
			add{
				if (this._IsSaveRequiredChangedIToolDataService1Dictionary.ContainsKey(value))
				{
					return;
				}
				// Handlers are keyed by delegate. A delegate that is already subscribed is not
				// added a second time, so each delegate is subscribed only once.
				IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject eventGeneratedRemoteObject = 
					new IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject(this, value, this._serviceLibrary);
				this._IsSaveRequiredChangedIToolDataService1Dictionary.Add(value, eventGeneratedRemoteObject);
				// The remote registration runs through Env.SafeInvoke after the local entry is
				// recorded. The local entry therefore exists even if the remote call does not
				// complete.
				Env.SafeInvoke(() => _remoteObject.RegisterIsSaveRequiredChangedIToolDataService1Event(eventGeneratedRemoteObject));
			}

			remove{
				// Removing a delegate that was never added is a silent no-op.
				IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject eventGeneratedRemoteObject;
				_IsSaveRequiredChangedIToolDataService1Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// The remote side is unregistered first, then the local entry is removed, then the
				// event remote object is disposed. Disposing it clears its handler, so a
				// notification still in flight invokes nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterIsSaveRequiredChangedIToolDataService1Event(eventGeneratedRemoteObject));
				this._IsSaveRequiredChangedIToolDataService1Dictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}
		
		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		private Dictionary<EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>, IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject> _IsSaveRequiredChangedIToolDataService1Dictionary = new Dictionary<EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>, IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject>();

		///<remarks>
		///Indicates that changes have been made that could be saved since the last save.
		///</remarks>
		public bool IsSaveRequired
		{
			get{
				// This property is not guarded. After Destroy it throws NullReferenceException,
				// unlike the async members, which return a faulted Task.
				return this._remoteObject.IsSaveRequired; 
			}

		}
		#endregion

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		/// <summary>
		/// Failures while disposing the handle are ignored, including the null handle left when the
		/// adapter was built with a null remote object. After this call IsGeneratedPipeElementValid
		/// returns false, and the async members return a faulted Task.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{
			}
			_remoteObject = null;
		}

		/// <summary>
		/// The finalizer releases the contract handle so that the remote lifetime token is returned
		/// even if Destroy was never called explicitly.
		/// </summary>
		~IToolDataService1GeneratedAdapter()
		{
			Destroy();
		}
	}

	///<remarks>
	///Event is emitted whenever the data within the service is changed.
	///</remarks>
	public class IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IToolDataService1GeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> _eventHandler;
		
		public IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject(IToolDataService1GeneratedAdapter wrappedObject, EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._eventHandler = eventHandler;
			this._serviceLibrary = serviceLibrary;
		}
		
		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void Invoke(Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var eventArgs = (Zallevia.ToolData.Contract.SaveRequiredEventArgs)SaveRequiredEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, this._serviceLibrary);
			// The handler is null after Dispose, so late notifications are dropped instead of
			// being raised.
			_eventHandler?.Invoke(_wrappedObject, eventArgs);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the disposing path releases state. The lease is unregistered so remoting stops
		/// renewing this event object, and any failure in doing so is ignored.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this._eventHandler = null;
				this._wrappedObject = null;
				var lease = GetLifetimeService() as ILease;
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}

	/// <summary>
	/// Version 1 counterpart of the remote object. It wraps an IToolDataService1 and also exposes
	/// SetProjectName.
	/// </summary>
	public class IToolDataService1GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IToolDataService1 _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public IToolDataService1GeneratedRemoteObject(IToolDataService1 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			this._uiDispatcher = serviceLibrary.DispatcherService;
		}

		/// <summary>
		/// Calls through IToolDataService1, since SetProjectName belongs to version 1.
		/// </summary>
		public void SetProjectName_287573087(System.String projectName)
		{
			_baseObject.SetProjectName(projectName);			
		}

		#region Zallevia.ToolData.Implementation.Contracts.IToolDataService Members
		///<remarks>
		///Sets the proper transaction for the upcoming changes to the data.
		///</remarks>
		public void SaveAsync(object transaction, RemoteCompletionSource<bool> completionSource)
		{
			// The version 1 interface is called through IToolDataService, so these members reach
			// the service's IToolDataService implementation.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (((IToolDataService)_baseObject).SaveAsync(((transaction == null) ? (null) : ((Zallevia.ToolData.Contract.ITransaction)ITransactionObjectCreator0.CreateGeneratedAdapter(transaction, this._serviceLibrary)))))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Replaces the complete data set in the service. The service reallocates memory for the old data.
		///</remarks>
		public void LoadAsync(IListContract<object> savedDataSets, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (((IToolDataService)_baseObject).LoadAsync(
				(CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(savedDataSets, (generatedRemoteObject) =>
					{
						return (Zallevia.ToolData.Contract.IDataSet)this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
					}, (adapter) =>
					{
						return (object)this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter);
					})

				)))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Copies a list of data sets to a list of data contracts.
		///</remarks>
		public void CopyToAsync(RemoteCompletionSource<IEnumerable<Zallevia.ToolData.Contract.IDataSet>> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (((IToolDataService)_baseObject).CopyToAsync())
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Pastes a list of data contracts in to a list of data sets.
		///</remarks>
		public void PasteFromAsync(IListContract<object> copiedDataSets, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (((IToolDataService)_baseObject).PasteFromAsync(
				(CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(copiedDataSets, (generatedRemoteObject) =>
					{
						return (Zallevia.ToolData.Contract.IDataSet)this._serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject);
					}, (adapter) =>
					{
						return (object)this._serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter);
					})

				)))
			, completionSource, this._serviceLibrary
			);
		}

		///<remarks>
		///Initialize the content in the service with a new and empty transaction.
		///</remarks>
		public void ResetAsync(RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (((IToolDataService)_baseObject).ResetAsync())
			, completionSource, this._serviceLibrary
			);
		}

		public void Dispose_56182074()
		{
			_baseObject.Dispose();			
		}

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void RegisterIsSaveRequiredChangedIToolDataService1Event(IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			// Same pairing as in the first remote object: one adapter per remote event object,
			// stored so that Unregister can detach the identical Handler.
			var adapter = new IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
				this._IsSaveRequiredChangedIToolDataService1Dictionary.Add(eventGeneratedRemoteObject, adapter);
			((IToolDataService)_baseObject).IsSaveRequiredChanged += adapter.Handler;
		}
		private readonly Dictionary<IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject, IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter> _IsSaveRequiredChangedIToolDataService1Dictionary = new Dictionary<IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject, IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter>();

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void UnregisterIsSaveRequiredChangedIToolDataService1Event(IsSaveRequiredChangedIToolDataService1EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			IsSaveRequiredChangedIToolDataService1EventGeneratedAdapter adapter;
			_IsSaveRequiredChangedIToolDataService1Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if(adapter == null)
			{
				return ;
			}
			((IToolDataService)_baseObject).IsSaveRequiredChanged -= adapter.Handler;
			_IsSaveRequiredChangedIToolDataService1Dictionary.Remove(eventGeneratedRemoteObject);
		}

		///<remarks>
		///Indicates that changes have been made that could be saved since the last save.
		///</remarks>
		public bool IsSaveRequired {
			get {
				return ((IToolDataService)_baseObject).IsSaveRequired;
			}
		}
		#endregion

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Same lifetime release as the first remote object: unregister the lease, ignoring
		/// failures, then call the non-public "Cancel" method by reflection if it exists.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = GetLifetimeService() as ILease;
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name=="Cancel");
				if (cancelMethod != null)
				{
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}

	///<remarks>
	///Event is emitted whenever the data within the service is changed.
	///</remarks>
	public class IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter
	{
		private readonly IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;

		public IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter(IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				this._handle = new ContractHandle(wrappedObject);
			}
		}

		///<remarks>
		///Event is emitted whenever the data within the service is changed.
		///</remarks>
		public void Handler(object sender, Zallevia.ToolData.Contract.SaveRequiredEventArgs args)
		{
			this._wrappedObject.Invoke(
				((Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject)SaveRequiredEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary)));
		}
	}
}
