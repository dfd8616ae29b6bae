using System;
using System.Linq;
using System.Windows;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.EngineeringData.Contract
{
    public class IEngineeringDataServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IEngineeringDataService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;
    
        private readonly System.Collections.Generic.Dictionary<EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject, EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter> _EngineeringDataChangedIEngineeringDataServiceDictionary = new System.Collections.Generic.Dictionary<EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject, EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter>();

        public IEngineeringDataServiceGeneratedRemoteObject(IEngineeringDataService baseObject, ServiceTypeLibrary serviceLibrary) 
        {
          _baseObject = baseObject;
          _serviceLibrary = serviceLibrary;
          _uiDispatcher = serviceLibrary.DispatcherService;
		}

		        
        public void GetComponentsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.EngineeringComponent[]> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.EngineeringComponent[]>(() => _baseObject.GetComponentsAsync(), completionSource, _serviceLibrary);
        }
        
        public void GetComponentByIdAsync(System.Guid componentId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.EngineeringComponent> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.EngineeringComponent>(() => _baseObject.GetComponentByIdAsync(componentId), completionSource, _serviceLibrary);
        }
        
        public void GetProductsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.EngineeringProduct[]> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.EngineeringProduct[]>(() => _baseObject.GetProductsAsync(), completionSource, _serviceLibrary);
        }
        
        public void AddComponentAsync(global::Zallevia.EngineeringData.Contract.EngineeringComponent component, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Guid> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<System.Guid>(() => _baseObject.AddComponentAsync(component), completionSource, _serviceLibrary);
        }
        
        public void DeleteComponentAsync(System.Guid componentId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeleteComponentAsync(componentId), completionSource, _serviceLibrary);
        }
        
        public void GetChildComponentsAsync(System.Guid parentId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.EngineeringComponent[]> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.EngineeringComponent[]>(() => _baseObject.GetChildComponentsAsync(parentId), completionSource, _serviceLibrary);
        }
        
        public void AddChildComponentAsync(System.Guid parentId, global::Zallevia.EngineeringData.Contract.EngineeringComponent child, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Guid> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<System.Guid>(() => _baseObject.AddChildComponentAsync(parentId, child), completionSource, _serviceLibrary);
        }
        
        public void DeleteChildComponentAsync(System.Guid parentId, System.Guid childId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeleteChildComponentAsync(parentId, childId), completionSource, _serviceLibrary);
        }
        
        public void UpdateComponentAsync(global::Zallevia.EngineeringData.Contract.EngineeringComponent component, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UpdateComponentAsync(component), completionSource, _serviceLibrary);
        }
        
        public void GetLinksAsync(System.Guid componentId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.EngineeringLink<global::Zallevia.EngineeringData.Contract.EngineeringComponent>[]> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.EngineeringLink<global::Zallevia.EngineeringData.Contract.EngineeringComponent>[]>(() => _baseObject.GetLinksAsync(componentId), completionSource, _serviceLibrary);
        }
        
        public void AddLinkAsync(global::Zallevia.EngineeringData.Contract.EngineeringLink<global::Zallevia.EngineeringData.Contract.EngineeringComponent> link, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.AddLinkAsync(link), completionSource, _serviceLibrary);
        }
        
        public void RemoveLinkAsync(global::Zallevia.EngineeringData.Contract.EngineeringLink<global::Zallevia.EngineeringData.Contract.EngineeringComponent> link, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.RemoveLinkAsync(link), completionSource, _serviceLibrary);
        }
        
        public void SubscribeComponentAsync(System.Guid componentId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscription> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscription>(() => _baseObject.SubscribeComponentAsync(componentId), completionSource, _serviceLibrary);
        }
        
        public void SubscribeAttributeAsync(System.Guid attributeId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscription> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscription>(() => _baseObject.SubscribeAttributeAsync(attributeId), completionSource, _serviceLibrary);
        }
        
        public void UnsubscribeAsync(System.Guid subscriptionId, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UnsubscribeAsync(subscriptionId), completionSource, _serviceLibrary);
        }
        public void Dispose_1199962703()
        {
          _baseObject.Dispose();
		}


        /// <summary>
        /// This method is called when a contract object is registered for this remote object. 
        /// Serves for further initialization if needed.
        /// </summary>
        public void RegisterEngineeringDataChangedIEngineeringDataServiceEvent(EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
          EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter adapter = new EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
          _EngineeringDataChangedIEngineeringDataServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
          _baseObject.EngineeringDataChanged += adapter.Handler;
		}
		
        /// <summary>
        /// This method is called when a contract object is unregistered for this remote object. 
        /// Serves for further disposing if needed.
        /// </summary>
        public void UnregisterEngineeringDataChangedIEngineeringDataServiceEvent(EngineeringDataChangedIEngineeringDataServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
          EngineeringDataChangedIEngineeringDataServiceEventGeneratedAdapter adapter;

          _EngineeringDataChangedIEngineeringDataServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);

          if (adapter == null)
          {
            return;
          }

          _baseObject.EngineeringDataChanged -= adapter.Handler;
          _EngineeringDataChangedIEngineeringDataServiceDictionary.Remove(eventGeneratedRemoteObject);
		}

        public bool IsGeneratedPipeElementValid()
        {
          return _baseObject != null;
        }
    
        /// <summary>
        /// Cancel lease when object is no longer available on client side.
        /// </summary>
        protected override void OnFinalRevoke()
        {
          base.OnFinalRevoke();

          var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

          if (lease == null)
          {
            return;
          }

          try
          {
            lease.Unregister(this);
          }
          catch
          {
          }

          var cancellationMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

          cancellationMethod?.Invoke(lease, null);
        }
  }

  public class ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter
  {
    private readonly ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject _wrappedObject;
    private readonly ServiceTypeLibrary _serviceLibrary;
    
    private ContractHandle _handle; 

    public ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter(ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _serviceLibrary = serviceLibrary;

      if (wrappedObject != null)
      {
        _handle = new ContractHandle(wrappedObject);
      }
    }

    public void Handler(object sender, global::Zallevia.EngineeringData.Contract.EngineeringComponentChangedEventArgs args)
    {
      _wrappedObject.Invoke((EngineeringComponentChangedEventArgsGeneratedRemoteObject)EngineeringComponentChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
    }
  }

    public class IEngineeringComponentSubscriptionGeneratedAdapter : IEngineeringComponentSubscription, IDisposable, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;

        private IEngineeringComponentSubscriptionGeneratedRemoteObject _remoteObject;
    
        private readonly System.Collections.Generic.Dictionary<System.EventHandler<EngineeringComponentChangedEventArgs>, ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject> _ComponentChangedIEngineeringComponentSubscriptionDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<EngineeringComponentChangedEventArgs>, ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject>();

        public IEngineeringComponentSubscriptionGeneratedAdapter(IEngineeringComponentSubscriptionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) 
        {
          _remoteObject = remoteObject;
          _serviceLibrary = serviceLibrary;
          
          // Create an instance of the handle.
          _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }
        
		public void Dispose()
		{
		      _remoteObject.Dispose_1199962703();
		} 

		public event System.EventHandler<EngineeringComponentChangedEventArgs> ComponentChanged {
		  add
		  {
		    if (_ComponentChangedIEngineeringComponentSubscriptionDictionary.ContainsKey(value))
		    {
		      return;
		    }
		    ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject = new ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject(this, value, _serviceLibrary);
            _ComponentChangedIEngineeringComponentSubscriptionDictionary.Add(value, eventGeneratedRemoteObject);
            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterComponentChangedIEngineeringComponentSubscriptionEvent(eventGeneratedRemoteObject));
		  }
		  remove
		  {
		    ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject;
            _ComponentChangedIEngineeringComponentSubscriptionDictionary.TryGetValue(value, out eventGeneratedRemoteObject);

            if (eventGeneratedRemoteObject == null)
            {
              return;
            }

            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterComponentChangedIEngineeringComponentSubscriptionEvent(eventGeneratedRemoteObject));

            _ComponentChangedIEngineeringComponentSubscriptionDictionary.Remove(value);

			((IDisposable)eventGeneratedRemoteObject)?.Dispose();
          }
        }

        	public System.Guid ComponentId => _remoteObject.ComponentId;
            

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
         catch(Exception) {}
         _remoteObject = null;
        }

        ~IEngineeringComponentSubscriptionGeneratedAdapter(){
          Destroy();
        }
  }

  public class ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject : ContractBase, IDisposable
  {
    private IEngineeringComponentSubscriptionGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private System.EventHandler<EngineeringComponentChangedEventArgs> _eventHandler;

    public ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject(IEngineeringComponentSubscriptionGeneratedAdapter wrappedObject, System.EventHandler<EngineeringComponentChangedEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }

    public void Invoke(EngineeringComponentChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
    {
        var args = (EngineeringComponentChangedEventArgs)EngineeringComponentChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
        _eventHandler?.Invoke(_wrappedObject, args);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        _eventHandler = null;
        _wrappedObject = null;

        var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
        
        if (lease == null)
        {
            return;
        }

        try
        {
            lease.Unregister(this);
        }
        catch
        {
        }
	}
  }

    public class IEngineeringComponentSubscriptionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IEngineeringComponentSubscription _baseObject;
        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;
    
        private readonly System.Collections.Generic.Dictionary<ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject, ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter> _ComponentChangedIEngineeringComponentSubscriptionDictionary = new System.Collections.Generic.Dictionary<ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject, ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter>();

        public IEngineeringComponentSubscriptionGeneratedRemoteObject(IEngineeringComponentSubscription baseObject, ServiceTypeLibrary serviceLibrary) 
        {
          _baseObject = baseObject;
          _serviceLibrary = serviceLibrary;
          _uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void Dispose_1199962703()
        {
          _baseObject.Dispose();
		}


        /// <summary>
        /// This method is called when a contract object is registered for this remote object. 
        /// Serves for further initialization if needed.
        /// </summary>
        public void RegisterComponentChangedIEngineeringComponentSubscriptionEvent(ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
          ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter adapter = new ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
          _ComponentChangedIEngineeringComponentSubscriptionDictionary.Add(eventGeneratedRemoteObject, adapter);
          _baseObject.ComponentChanged += adapter.Handler;
		}
		
        /// <summary>
        /// This method is called when a contract object is unregistered for this remote object. 
        /// Serves for further disposing if needed.
        /// </summary>
        public void UnregisterComponentChangedIEngineeringComponentSubscriptionEvent(ComponentChangedIEngineeringComponentSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
          ComponentChangedIEngineeringComponentSubscriptionEventGeneratedAdapter adapter;

          _ComponentChangedIEngineeringComponentSubscriptionDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);

          if (adapter == null)
          {
            return;
          }

          _baseObject.ComponentChanged -= adapter.Handler;
          _ComponentChangedIEngineeringComponentSubscriptionDictionary.Remove(eventGeneratedRemoteObject);
		}

        	public System.Guid ComponentId => _baseObject.ComponentId;
            

        public bool IsGeneratedPipeElementValid()
        {
          return _baseObject != null;
        }
    
        /// <summary>
        /// Cancel lease when object is no longer available on client side.
        /// </summary>
        protected override void OnFinalRevoke()
        {
          base.OnFinalRevoke();

          var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

          if (lease == null)
          {
            return;
          }

          try
          {
            lease.Unregister(this);
          }
          catch
          {
          }

          var cancellationMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

          cancellationMethod?.Invoke(lease, null);
        }
  }
	
  public class SpecificServiceTypeLibrary : ServiceTypeLibrary
  {
    public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
    {
      DispatcherService = uiDispatcher;
      PipeElementResolver = pipeElementResolver;
      GlobalViewCache = globalViewChache;
      RegisterType(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscription), new PipeElementsMapper(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscription), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscriptionGeneratedRemoteObject), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscriptionGeneratedAdapter), typeof(IEngineeringAttributeSubscriptionObjectCreator0)));
      RegisterType(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataDeviceToolService), new PipeElementsMapper(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataDeviceToolService), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataDeviceToolServiceGeneratedRemoteObject), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataDeviceToolServiceGeneratedAdapter), typeof(IEngineeringDataDeviceToolServiceObjectCreator0)));
      RegisterType(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataService), new PipeElementsMapper(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataService), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataServiceGeneratedRemoteObject), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringDataServiceGeneratedAdapter), typeof(IEngineeringDataServiceObjectCreator0)));
      RegisterType(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscription), new PipeElementsMapper(typeof(global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscription), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscriptionGeneratedRemoteObject), typeof(global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscriptionGeneratedAdapter), typeof(IEngineeringComponentSubscriptionObjectCreator0)));
	}
	
	public override object CreateListAdapter<U>(object listContract)
    {
		return CollectionAdapters.ToIList<object, U>((System.AddIn.Contract.IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
	}
  }
	
  public static class EngineeringComponentChangedEventArgsObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.EngineeringComponentChangedEventArgs;

      if (castedObject != null)
      {
        var remoteObject = new EngineeringComponentChangedEventArgsGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as EngineeringComponentChangedEventArgsGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new EngineeringComponentChangedEventArgsGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }

  public static class EngineeringDataChangedEventArgsObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.EngineeringDataChangedEventArgs;

      if (castedObject != null)
      {
        var remoteObject = new EngineeringDataChangedEventArgsGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as EngineeringDataChangedEventArgsGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new EngineeringDataChangedEventArgsGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }

  public static class IEngineeringAttributeSubscriptionObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.IEngineeringAttributeSubscription;

      if (castedObject != null)
      {
        var remoteObject = new IEngineeringAttributeSubscriptionGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as IEngineeringAttributeSubscriptionGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new IEngineeringAttributeSubscriptionGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }

  public static class IEngineeringDataDeviceToolServiceObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.IEngineeringDataDeviceToolService;

      if (castedObject != null)
      {
        var remoteObject = new IEngineeringDataDeviceToolServiceGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as IEngineeringDataDeviceToolServiceGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new IEngineeringDataDeviceToolServiceGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }

  public static class IEngineeringDataServiceObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.IEngineeringDataService;

      if (castedObject != null)
      {
        var remoteObject = new IEngineeringDataServiceGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as IEngineeringDataServiceGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new IEngineeringDataServiceGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }

  public static class IEngineeringComponentSubscriptionObjectCreator0 
  {
    
    public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedObject = originalObject as global::Zallevia.EngineeringData.Contract.IEngineeringComponentSubscription;

      if (castedObject != null)
      {
        var remoteObject = new IEngineeringComponentSubscriptionGeneratedRemoteObject(castedObject, serviceTypeLibrary);

        if (!remoteObject.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return remoteObject;
      }

      return null;
    }
    
    public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }

      var castedRemoteObject = originalObject as IEngineeringComponentSubscriptionGeneratedRemoteObject;
      if (castedRemoteObject != null)
      {
        var adapter = new IEngineeringComponentSubscriptionGeneratedAdapter(castedRemoteObject, serviceTypeLibrary);

        if (!adapter.IsGeneratedPipeElementValid())
        {
          return null;
        }

        return adapter;
      }

      return null;
    }
  }	

}
