namespace Zallevia.EngineeringData.Contract
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.AddIn.Pipeline;
	using System.Runtime.Remoting.Lifetime;
	using System.Reflection;
	using System.Windows;
	using System.Threading.Tasks;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.Plugin.Contract.Services;

	public class EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IEngineeringDataDeviceToolServiceGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<EngineeringDataChangedEventArgs> _eventHandler;

		public EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject(IEngineeringDataDeviceToolServiceGeneratedAdapter wrappedObject, EventHandler<EngineeringDataChangedEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(EngineeringDataChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			EngineeringDataChangedEventArgs p1 = (
				EngineeringDataChangedEventArgs)EngineeringDataChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);

			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}

		public void Dispose()
		{
            Dispose(true);
            GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;

                ILease lease = (ILease)GetLifetimeService();
                if (lease == null) return;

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

	public class IEngineeringDataDeviceToolServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{

		private IEngineeringDataDeviceToolService _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		private readonly Dictionary<EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject, EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter> _EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary = new Dictionary<EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject, EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter>();

		public IEngineeringDataDeviceToolServiceGeneratedRemoteObject(
			IEngineeringDataDeviceToolService baseObject,
			ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void GetComponentsAsync(RemoteCompletionSource<EngineeringComponent[]> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<EngineeringComponent[]>(() => _baseObject.GetComponentsAsync(), completionSource, _serviceLibrary);
		}

		public void UpdateComponentsAsync(EngineeringComponent[] components, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UpdateComponentsAsync(components), completionSource, _serviceLibrary);
		}

		public void ReplaceComponentsAsync(EngineeringComponent[] components, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ReplaceComponentsAsync(components), completionSource, _serviceLibrary);
		}

		public void DeleteComponentsAsync(Guid[] componentIds, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeleteComponentsAsync(componentIds), completionSource, _serviceLibrary);
		}

		public void SubscribeComponentAsync(Guid componentId, RemoteCompletionSource<IEngineeringComponentSubscription> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<IEngineeringComponentSubscription>(() => _baseObject.SubscribeComponentAsync(componentId), completionSource, _serviceLibrary);
		}

		public void SubscribeAttributeAsync(Guid attributeId, RemoteCompletionSource<IEngineeringAttributeSubscription> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<IEngineeringAttributeSubscription>(() => _baseObject.SubscribeAttributeAsync(attributeId), completionSource, _serviceLibrary);
		}

		public void UnsubscribeAsync(Guid subscriptionId, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UnsubscribeAsync(subscriptionId), completionSource, _serviceLibrary);
		}

		public void Dispose_1199962703()
		{
			_baseObject.Dispose();
		}

		public void RegisterEngineeringDataChangedIEngineeringDataDeviceToolServiceEvent(
			EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter handler = new EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.Add(eventGeneratedRemoteObject, handler);
			this._baseObject.EngineeringDataChanged += handler.Handler;
		}

		public void UnregisterEngineeringDataChangedIEngineeringDataDeviceToolServiceEvent(
			EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter handler;
			_EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.TryGetValue(
				eventGeneratedRemoteObject, out handler);
			if (handler == null) return;
			this._baseObject.EngineeringDataChanged -= handler.Handler;
			_EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.Remove(eventGeneratedRemoteObject);
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null) return;

            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }

            MethodInfo mi = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (mi != null) mi.Invoke(lease, null);
		}
	}

	public class EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter
	{
		private readonly EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;

		public EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter(EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new ContractHandle(wrappedObject);
			}
		}

        public void Handler(object sender, EngineeringDataChangedEventArgs args)
		{
			_wrappedObject.Invoke((EngineeringDataChangedEventArgsGeneratedRemoteObject)EngineeringDataChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}

	public class IEngineeringDataServiceGeneratedAdapter : 
		IEngineeringDataService,
		IDisposable, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IEngineeringDataServiceGeneratedRemoteObject _remoteObject;
		private readonly Dictionary<EventHandler<EngineeringDataChangedEventArgs>, EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject> _EngineeringDataChangedIEngineeringDataServiceDictionary = new Dictionary<EventHandler<EngineeringDataChangedEventArgs>, EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject>();

		public IEngineeringDataServiceGeneratedAdapter(
			IEngineeringDataServiceGeneratedRemoteObject remoteObject,
			ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;			
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		public System.Threading.Tasks.Task<EngineeringComponent[]> GetComponentsAsync()
		{
			try
			{
				RemoteCompletionSource<EngineeringComponent[]> completionSource = null;
				{
					if (typeof(EngineeringComponent[]) == typeof(System.Windows.FrameworkElement))
					{
						completionSource = new FrameworkElementCompletionSource<EngineeringComponent[]>(_serviceLibrary);
					}
					else
					{
						completionSource = new GeneratedTypesCompletionSource<EngineeringComponent[]>(_serviceLibrary);
					}
				}
				_remoteObject.GetComponentsAsync(completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<EngineeringComponent[]>(ex);
			}
		}

		public System.Threading.Tasks.Task<EngineeringComponent> GetComponentByIdAsync(System.Guid componentId)
		{
			try
			{
				RemoteCompletionSource<EngineeringComponent> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<EngineeringComponent>(_serviceLibrary);
				}
				_remoteObject.GetComponentByIdAsync(componentId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<EngineeringComponent>(ex);
			}
		}

		public System.Threading.Tasks.Task<EngineeringProduct[]> GetProductsAsync()
		{
			try
			{
				RemoteCompletionSource<EngineeringProduct[]> completionSource = null;
				{
					if (typeof(EngineeringProduct[]) == typeof(System.Windows.FrameworkElement))
					{
						completionSource = new FrameworkElementCompletionSource<EngineeringProduct[]>(_serviceLibrary);
					}
					else
					{
						completionSource = new GeneratedTypesCompletionSource<EngineeringProduct[]>(_serviceLibrary);
					}
				}
				_remoteObject.GetProductsAsync(completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<EngineeringProduct[]>(ex);
			}
		}

		public System.Threading.Tasks.Task<System.Guid> AddComponentAsync(EngineeringComponent component)
		{
			try
			{
				RemoteCompletionSource<System.Guid> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<System.Guid>(_serviceLibrary);
				}
				_remoteObject.AddComponentAsync(component,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<System.Guid>(ex);
			}
		}

		public System.Threading.Tasks.Task DeleteComponentAsync(System.Guid componentId)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.DeleteComponentAsync(componentId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public System.Threading.Tasks.Task<EngineeringComponent[]> GetChildComponentsAsync(System.Guid parentId)
		{
			try
			{
				RemoteCompletionSource<EngineeringComponent[]> completionSource = null;
				{
					if (typeof(EngineeringComponent[]) == typeof(System.Windows.FrameworkElement))
					{
						completionSource = new FrameworkElementCompletionSource<EngineeringComponent[]>(_serviceLibrary);
					}
					else
					{
						completionSource = new GeneratedTypesCompletionSource<EngineeringComponent[]>(_serviceLibrary);
					}
				}
				_remoteObject.GetChildComponentsAsync(parentId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<EngineeringComponent[]>(ex);
			}
		}

		public System.Threading.Tasks.Task<System.Guid> AddChildComponentAsync(System.Guid parentId, EngineeringComponent child)
		{
			try
			{
				RemoteCompletionSource<System.Guid> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<System.Guid>(_serviceLibrary);
				}
				_remoteObject.AddChildComponentAsync(parentId,child,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<System.Guid>(ex);
			}
		}

		public System.Threading.Tasks.Task DeleteChildComponentAsync(System.Guid parentId, System.Guid childId)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.DeleteChildComponentAsync(parentId,childId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public System.Threading.Tasks.Task UpdateComponentAsync(EngineeringComponent component)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.UpdateComponentAsync(component,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public System.Threading.Tasks.Task<EngineeringLink<EngineeringComponent>[]> GetLinksAsync(System.Guid componentId)
		{
			try
			{
				RemoteCompletionSource<EngineeringLink<EngineeringComponent>[]> completionSource = null;
				{
					if (typeof(EngineeringLink<EngineeringComponent>[]) == typeof(System.Windows.FrameworkElement))
					{
						completionSource = new FrameworkElementCompletionSource<EngineeringLink<EngineeringComponent>[]>(_serviceLibrary);
					}
					else
					{
						completionSource = new GeneratedTypesCompletionSource<EngineeringLink<EngineeringComponent>[]>(_serviceLibrary);
					}
				}
				_remoteObject.GetLinksAsync(componentId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<EngineeringLink<EngineeringComponent>[]>(ex);
			}
		}

		public System.Threading.Tasks.Task AddLinkAsync(EngineeringLink<EngineeringComponent> link)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.AddLinkAsync(link,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public System.Threading.Tasks.Task RemoveLinkAsync(EngineeringLink<EngineeringComponent> link)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.RemoveLinkAsync(link,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public System.Threading.Tasks.Task<IEngineeringComponentSubscription> SubscribeComponentAsync(System.Guid componentId)
		{
			try
			{
				RemoteCompletionSource<IEngineeringComponentSubscription> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<IEngineeringComponentSubscription>(_serviceLibrary);
				}
				_remoteObject.SubscribeComponentAsync(componentId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<IEngineeringComponentSubscription>(ex);
			}
		}

		public System.Threading.Tasks.Task<IEngineeringAttributeSubscription> SubscribeAttributeAsync(System.Guid attributeId)
		{
			try
			{
				RemoteCompletionSource<IEngineeringAttributeSubscription> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<IEngineeringAttributeSubscription>(_serviceLibrary);
				}
				_remoteObject.SubscribeAttributeAsync(attributeId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException<IEngineeringAttributeSubscription>(ex);
			}
		}

		public System.Threading.Tasks.Task UnsubscribeAsync(System.Guid subscriptionId)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				{
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				}
				_remoteObject.UnsubscribeAsync(subscriptionId,completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public void Dispose()
		{
			_remoteObject.Dispose_1199962703();
		}

		public event System.EventHandler<EngineeringDataChangedEventArgs> EngineeringDataChanged
														{ 
			add { 
				if (_EngineeringDataChangedIEngineeringDataServiceDictionary.ContainsKey(value))
				{
					return;
				}
				//The handler is stored as key with the generated remote object as the value, so that the remove accessor can find it.
			EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject(this,value, _serviceLibrary);
			_EngineeringDataChangedIEngineeringDataServiceDictionary.Add(value, eventGeneratedRemoteObject);
			Env.SafeInvoke(() => _remoteObject.RegisterEngineeringDataChangedIEngineeringDataServiceEvent(eventGeneratedRemoteObject));
			}
			remove { 
				//Get the generated remote object from the dictionary. The generated object is disposed and removed from the dictionary.
			EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
			_EngineeringDataChangedIEngineeringDataServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
			if (eventGeneratedRemoteObject == null)
			{
				return;
			}
			Env.SafeInvoke(() => _remoteObject.UnregisterEngineeringDataChangedIEngineeringDataServiceEvent(eventGeneratedRemoteObject));
			_EngineeringDataChangedIEngineeringDataServiceDictionary.Remove(value);
			IDisposable disposable = eventGeneratedRemoteObject;
			if (disposable != null)
			{
			 	disposable.Dispose();
			}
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
				_handle.Dispose();
			}
			catch (Exception)
			{
			}
			_remoteObject = null;
		}

		~IEngineeringDataServiceGeneratedAdapter()
		{
			this.Destroy();
		}
	}

	public class EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IEngineeringDataServiceGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<EngineeringDataChangedEventArgs> _eventHandler;

		public EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject(IEngineeringDataServiceGeneratedAdapter wrappedObject, EventHandler<EngineeringDataChangedEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(EngineeringDataChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			EngineeringDataChangedEventArgs p1 = (
				EngineeringDataChangedEventArgs)EngineeringDataChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);

			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}

		public void Dispose()
		{
            Dispose(true);
            GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;

                ILease lease = (ILease)GetLifetimeService();
                if (lease == null) return;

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
