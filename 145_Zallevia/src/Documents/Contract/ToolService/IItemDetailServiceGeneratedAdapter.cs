/*
 * Passes an item detail service across an add-in pipeline boundary, with types for both sides.
 * IItemDetailServiceGeneratedRemoteObject wraps the real service and hands out its values, copying
 * collections into list contracts; IItemDetailServiceGeneratedAdapter offers the service interface
 * on the other side and forwards to that remote object. An ItemChanged subscription makes the
 * adapter wrap the caller's delegate in an ItemChangedIItemDetailServiceEventGeneratedRemoteObject
 * and register it with the remote object. The remote object wraps that in an
 * ItemChangedIItemDetailServiceEventGeneratedAdapter and hooks the adapter's Handler onto the real
 * event. When the real event fires, Handler calls Invoke, which calls the original delegate with
 * the consuming-side adapter as sender, and removal walks the same path back.
 */
using System.Linq;

namespace Zallevia.Documents.Contract.ToolService
{
 public class ItemChangedIItemDetailServiceEventGeneratedAdapter
  {
    private readonly ItemChangedIItemDetailServiceEventGeneratedRemoteObject _wrappedObject;
    private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Holds a lifetime token on the event remote object, keeping it alive while the real service
    /// can still raise the event through this adapter.
    /// </summary>
    private System.AddIn.Pipeline.ContractHandle _handle;
    
    public ItemChangedIItemDetailServiceEventGeneratedAdapter(ItemChangedIItemDetailServiceEventGeneratedRemoteObject wrappedObject,
      Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _serviceLibrary = serviceLibrary;
      if (wrappedObject != null)
      {
        _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
      }
    }
    
    public void Handler(System.Object sender, System.EventArgs args)
    {
      // The real service's sender is discarded; the event remote object supplies its own sender
      // when it calls the delegate.
      _wrappedObject.Invoke(args);
    }
  }
  
  public class IItemDetailServiceGeneratedAdapter :  IItemDetailService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IItemDetailServiceGeneratedRemoteObject _remoteObject;
    
    /// <summary>
    /// One remote callback object per local handler. Adding the same delegate twice is ignored.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.EventHandler, ItemChangedIItemDetailServiceEventGeneratedRemoteObject> _ItemChangedIItemDetailServiceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, ItemChangedIItemDetailServiceEventGeneratedRemoteObject>();
    
    public IItemDetailServiceGeneratedAdapter(IItemDetailServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }
    
    public System.Collections.Generic.IEnumerable<ImageContainer> PreLoadImageContainer()
    {
      // The remote side returns a copied list contract; this wraps it so that reads yield
      // ImageContainer adapters created by the service type library.
      return System.AddIn.Pipeline.CollectionAdapters.ToIList(this._remoteObject.PreLoadImageContainer_219506017(),
      generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject),
      adapter => _serviceLibrary.CreateRemoteObject<ImageContainer>(adapter));
    }
    public event System.EventHandler ItemChanged
    {
      add
      {
        // Equality of delegates decides duplicates (same method and target); a null delegate makes
        // ContainsKey throw ArgumentNullException.
        if (_ItemChangedIItemDetailServiceDictionary.ContainsKey(value))
        {
          return;
        }
        // The new object captures this adapter, which later becomes the sender that the subscribed
        // delegate receives.
        ItemChangedIItemDetailServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new ItemChangedIItemDetailServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _ItemChangedIItemDetailServiceDictionary.Add(value, eventGeneratedRemoteObject);
        // This call is what makes the remote object hook the real service's event; without it the
        // delegate would never run.
        Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterItemChangedIItemDetailServiceEvent(eventGeneratedRemoteObject));
      }
      remove
      {
        ItemChangedIItemDetailServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
        // A delegate that was never added leaves the out value null, so nothing is sent to the
        // remote side.
        _ItemChangedIItemDetailServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
        if (eventGeneratedRemoteObject != null)
        {
          // The real event is unhooked on the remote side first, then the local entry is dropped
          // and the callback object disposed, which clears its delegate.
          Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterItemChangedIItemDetailServiceEvent(eventGeneratedRemoteObject));
          _ItemChangedIItemDetailServiceDictionary.Remove(value);
          (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
        }
      }
    }
    
    public string CurrentItemTitle
    {
      get
      {
        return this._remoteObject.CurrentItemTitle;
      }
    }
    
    public System.Collections.Generic.IEnumerable<string> CurrentPartNumbers
    {
      get
      {
        return System.AddIn.Pipeline.CollectionAdapters.ToIList(this._remoteObject.CurrentPartNumbers,
        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.String>(generatedRemoteObject),
        adapter => _serviceLibrary.CreateRemoteObject<System.String>(adapter));
      }
    }
    
    public System.Guid CurrentImageContainer
    {
      get
      {
        return this._remoteObject.CurrentImageContainer;
      }
    }
    
    public System.Collections.Generic.IEnumerable<ContentEntry> CurrentContentEntries
    {
      get
      {
        return System.AddIn.Pipeline.CollectionAdapters.ToIList(this._remoteObject.CurrentContentEntries,
        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ContentEntry>(generatedRemoteObject),
        adapter => _serviceLibrary.CreateRemoteObject<ContentEntry>(adapter));
      }
    }
    
    public bool CurrentShowDocumentAcess
    {
      get
      {
        return this._remoteObject.CurrentShowDocumentAcess;
      }
    }
    
    public bool IsGeneratedPipeElementValid()
    {
      return this._remoteObject != null;
    }
    
    public void Destroy()
    {
      try
      {
        // Disposal errors are swallowed, including the one raised when a null remote object meant
        // no handle was made; the reference is cleared regardless.
        this._handle.Dispose();
      }
      catch (System.Exception )
      {
      }
      this._remoteObject = null;
    }
    
    ~IItemDetailServiceGeneratedAdapter()
    {
      // Finalization runs the same release, so the handle is released even when nobody calls
      // Destroy.
      Destroy();
    }
  }
  
  /// <summary>
  /// Created by the adapter for one subscribed delegate and handed to the remote service, so the
  /// real event can call back across the boundary through Invoke.
  /// </summary>
  public class ItemChangedIItemDetailServiceEventGeneratedRemoteObject :  System.AddIn.Pipeline.ContractBase, System.IDisposable
  {
    private IItemDetailServiceGeneratedAdapter _wrappedObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private System.EventHandler _eventHandler;
    
    public ItemChangedIItemDetailServiceEventGeneratedRemoteObject(IItemDetailServiceGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }
    
    public void Invoke( System.EventArgs args)
    {
      // Calls the stored delegate with the adapter as sender; after Dispose the delegate is null
      // and the call does nothing.
      _eventHandler?.Invoke(_wrappedObject,  args);
    }
    
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing)
    {
      // Only the explicit path releases anything; with disposing false the method does nothing.
      if (disposing)
      {
        _eventHandler = null;
        _wrappedObject = null;
        // The fields are already cleared when the object stops sponsoring its own lease; failures
        // from Unregister are ignored.
        System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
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

  
  
  public class IItemDetailServiceGeneratedRemoteObject :  System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private IItemDetailService _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    /// <summary>
    /// Maps each registered event remote object to the adapter whose Handler is hooked on the real
    /// event, so unregister can unhook that same subscription.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<ItemChangedIItemDetailServiceEventGeneratedRemoteObject, ItemChangedIItemDetailServiceEventGeneratedAdapter> _ItemChangedIItemDetailServiceDictionary = new System.Collections.Generic.Dictionary<ItemChangedIItemDetailServiceEventGeneratedRemoteObject, ItemChangedIItemDetailServiceEventGeneratedAdapter>();
    
    public IItemDetailServiceGeneratedRemoteObject(IItemDetailService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    
    public System.AddIn.Contract.IListContract<System.Object> PreLoadImageContainer_219506017()
    {
      // ToList copies the real sequence at call time, so later changes to the source do not show
      // through the returned contract; elements become remote objects through the service type
      // library.
      return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.PreLoadImageContainer().ToList(),
      realValue => _serviceLibrary.CreateRemoteObject<ImageContainer>(realValue),
      generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject));}
    
    public void RegisterItemChangedIItemDetailServiceEvent(ItemChangedIItemDetailServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      // The new adapter takes a ContractHandle on the incoming object, keeping it alive while it
      // is subscribed.
      ItemChangedIItemDetailServiceEventGeneratedAdapter adapter = new ItemChangedIItemDetailServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      // Registering the same event remote object twice makes Dictionary.Add throw
      // ArgumentException before the event is hooked; the consuming-side adapter creates a new one
      // per delegate.
      _ItemChangedIItemDetailServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
      _baseObject.ItemChanged += adapter.Handler;
    }

    public void UnregisterItemChangedIItemDetailServiceEvent(ItemChangedIItemDetailServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      ItemChangedIItemDetailServiceEventGeneratedAdapter adapter;
      _ItemChangedIItemDetailServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
      if(adapter != null)
      {
        // Handler from the stored adapter equals the delegate added earlier because target and
        // method match, so -= removes it.
        _baseObject.ItemChanged -= adapter.Handler;
        _ItemChangedIItemDetailServiceDictionary.Remove(eventGeneratedRemoteObject);
      }
    }
        
    public string CurrentItemTitle
    {
      get
      {
        return _baseObject.CurrentItemTitle;
      }
    }
    
    public System.AddIn.Contract.IListContract<System.Object> CurrentPartNumbers
    {
      get
      {
        // Copied again on every read, the same way as in PreLoadImageContainer_219506017.
        return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.CurrentPartNumbers.ToList(),
      realValue => _serviceLibrary.CreateRemoteObject<System.String>(realValue),
      generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.String>(generatedRemoteObject));
      }
    }
    
    public System.Guid CurrentImageContainer
    {
      get
      {
        return _baseObject.CurrentImageContainer;
      }
    }
    
    public System.AddIn.Contract.IListContract<System.Object> CurrentContentEntries
    {
      get
      {
        return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.CurrentContentEntries.ToList(),
      realValue => _serviceLibrary.CreateRemoteObject<ContentEntry>(realValue),
      generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ContentEntry>(generatedRemoteObject));
      }
    }
    
    public bool CurrentShowDocumentAcess
    {
      get
      {
        return _baseObject.CurrentShowDocumentAcess;
      }
    }
    
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    protected override void OnFinalRevoke()
    {
      // After the base revocation, the object stops sponsoring its own lease and ignores any
      // error, then calls a non-public instance method named Cancel, found by name on the lease
      // type, if one exists.
      base.OnFinalRevoke();
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease != null)
      {
        try
        {
          lease.Unregister(this);
        }
        catch
        {
        }
        System.Reflection.MethodInfo cancelMethod = lease.GetType()
          .GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
          .FirstOrDefault(info => info.Name == "Cancel");
        cancelMethod?.Invoke(lease, null);
      }
    }
    
  }

}
