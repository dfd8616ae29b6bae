/*
 * Adapts an item detail service for the consuming side of an add-in pipeline, passing property
 * reads and the image preload call to an IItemDetailService2GeneratedRemoteObject. ItemChanged
 * subscriptions are tracked per local delegate. Each new delegate gets its own event remote
 * object, which is registered with the remote service and later unregistered and disposed when the
 * delegate is removed. ItemChangedIItemDetailService2EventGeneratedAdapter works in the opposite
 * direction: it holds one event remote object behind a ContractHandle and passes event arguments
 * to it. Collections that cross the boundary are wrapped so that each element is converted through
 * the service type library.
 */
namespace Zallevia.Documents.Contract.ToolService
{
 public class ItemChangedIItemDetailService2EventGeneratedAdapter
  {
    private readonly ItemChangedIItemDetailService2EventGeneratedRemoteObject _wrappedObject;
    private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Assigned only when a wrapped object is given; it holds a lifetime token on that object for
    /// as long as this adapter keeps the field.
    /// </summary>
    private System.AddIn.Pipeline.ContractHandle _handle;
    
    public ItemChangedIItemDetailService2EventGeneratedAdapter(ItemChangedIItemDetailService2EventGeneratedRemoteObject wrappedObject,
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
      // The sender is dropped here; only the event arguments reach the wrapped object's Invoke.
      _wrappedObject.Invoke(args);
    }
  }
  
  public class IItemDetailService2GeneratedAdapter :  IItemDetailService2, IItemDetailService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IItemDetailService2GeneratedRemoteObject _remoteObject;
    
    /// <summary>
    /// Maps each subscribed local delegate to the event remote object created for it, so remove can
    /// find and unregister the exact object that was registered.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.EventHandler, ItemChangedIItemDetailService2EventGeneratedRemoteObject> _ItemChangedIItemDetailService2Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, ItemChangedIItemDetailService2EventGeneratedRemoteObject>();
    
    public IItemDetailService2GeneratedAdapter(IItemDetailService2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }
    
    public System.Collections.Generic.IEnumerable<ImageContainer> PreLoadImageContainer()
    {
      // Returns a list view over the remote list contract: through the service type library,
      // elements become ImageContainer adapters when read and turn back into remote objects when
      // written.
      return System.AddIn.Pipeline.CollectionAdapters.ToIList(this._remoteObject.PreLoadImageContainer_219506017(),
      generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject),
      adapter => _serviceLibrary.CreateRemoteObject<ImageContainer>(adapter));
    }
    public event System.EventHandler ItemChanged
    {
      add
      {
        // Duplicates are found by delegate equality, so the same method on the same target counts
        // as one subscription; a null delegate makes ContainsKey throw ArgumentNullException.
        if (_ItemChangedIItemDetailService2Dictionary.ContainsKey(value))
        {
          return;
        }
        ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject = new ItemChangedIItemDetailService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
        // A handler added twice is ignored the second time.
        _ItemChangedIItemDetailService2Dictionary.Add(value, eventGeneratedRemoteObject);
        // The dictionary entry already exists when registration is sent, so a later remove finds
        // it and unregisters the same object.
        Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterItemChangedIItemDetailService2Event(eventGeneratedRemoteObject));
      }
      remove
      {
        ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject;
        // For a delegate that was never added or was already removed, the out value stays null and
        // nothing happens.
        _ItemChangedIItemDetailService2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
        if (eventGeneratedRemoteObject != null)
        {
          // Order: unregister on the remote side, drop the local entry, then dispose the event
          // object, but only if its type implements IDisposable.
          Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterItemChangedIItemDetailService2Event(eventGeneratedRemoteObject));
          _ItemChangedIItemDetailService2Dictionary.Remove(value);
          (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
        }
      }
    }
    
    public bool AutoFocus
    {
      get
      {
        return this._remoteObject.AutoFocus;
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
        // Each read builds a new list wrapper around whatever contract the remote object returns
        // at that moment.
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
        // Errors from disposing the handle are ignored, including the one raised when no handle
        // exists, so the reference is always cleared and IsGeneratedPipeElementValid turns false.
        this._handle.Dispose();
      }
      catch (System.Exception )
      {
      }
      this._remoteObject = null;
    }
    
    ~IItemDetailService2GeneratedAdapter()
    {
      Destroy();
    }
  }

}
