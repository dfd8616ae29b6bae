/*
 * Passes a toggle-button content entry, including its PropertyChanged notifications, across an
 * add-in pipeline boundary. IToggleButtonContentEntryGeneratedRemoteObject wraps the real entry
 * and forwards reads and writes of IsChecked and IsEnabled as well as AutomationId and Title.
 * IToggleButtonContentEntryGeneratedAdapter offers the same interface on the other side and
 * forwards every member to that remote object. Subscribing to PropertyChanged on the adapter wraps
 * the delegate in a PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject and
 * registers it with the remote object, which hooks a
 * PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter's Handler onto the real entry's
 * event. Removing the delegate unregisters that object and disposes it.
 */
using System.Linq;

namespace Zallevia.Documents.Contract.ToolService
{
  
  public class IToggleButtonContentEntryGeneratedAdapter :  IToggleButtonContentEntry, IBaseContentEntry, System.ComponentModel.INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IToggleButtonContentEntryGeneratedRemoteObject _remoteObject;
    
    /// <summary>
    /// Keyed by the caller's delegate, so remove gets back the exact callback object that was
    /// registered for it.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject> _PropertyChangedIToggleButtonContentEntryDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject>();
    
    public IToggleButtonContentEntryGeneratedAdapter(IToggleButtonContentEntryGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // Uses delegate equality; a null delegate reaches ContainsKey and makes it throw
        // ArgumentNullException.
        if (_PropertyChangedIToggleButtonContentEntryDictionary.ContainsKey(value))
        {
          return;
        }
        PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject newRemoteObject = new PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject(this, value, _serviceLibrary);
        // A delegate that is already subscribed is not added a second time.
        _PropertyChangedIToggleButtonContentEntryDictionary.Add(value, newRemoteObject);
        // The dictionary entry exists before registration, so a remove issued afterwards always
        // finds it.
        Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterPropertyChangedIToggleButtonContentEntryEvent(newRemoteObject));
      }
      remove
      {
        PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject remoteObjectForEvent;
        // Unknown delegates leave the out value null and are ignored.
        _PropertyChangedIToggleButtonContentEntryDictionary.TryGetValue(value, out remoteObjectForEvent);
        if (remoteObjectForEvent != null)
        {
          // The real event is unhooked on the remote side first, then the local entry is dropped
          // and the callback object disposed, which clears its delegate.
          Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterPropertyChangedIToggleButtonContentEntryEvent(remoteObjectForEvent));
          _PropertyChangedIToggleButtonContentEntryDictionary.Remove(value);
          (remoteObjectForEvent as System.IDisposable)?.Dispose();
        }
      }
    }
    
    public bool IsChecked
    {
      get
      {
        return this._remoteObject.IsChecked;
      }
      set
      {
        // Writes go straight through the remote object to the real entry; this adapter keeps no
        // local copy of the state.
        this._remoteObject.IsChecked = value;
      }
    }
    
    public bool IsEnabled
    {
      get
      {
        return this._remoteObject.IsEnabled;
      }
      set
      {
        this._remoteObject.IsEnabled = value;
      }
    }
    
    public string AutomationId
    {
      get
      {
        return this._remoteObject.AutomationId;
      }
    }
    
    public string Title
    {
      get
      {
        return this._remoteObject.Title;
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
        // Disposal errors are ignored, including the one raised when no handle was created, so the
        // reference is always cleared.
        this._handle.Dispose();
      }
      catch (System.Exception )
      {
      }
      this._remoteObject = null;
    }
    
    ~IToggleButtonContentEntryGeneratedAdapter()
    {
      Destroy();
    }
  }
  
  
  /// <summary>
  /// Callback object made for one subscribed delegate on the adapter's side and handed to the
  /// remote object for registration.
  /// </summary>
  public class PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject :  System.AddIn.Pipeline.ContractBase, System.IDisposable
  {
    private IToggleButtonContentEntryGeneratedAdapter _wrappedObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
    
    public PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject(IToggleButtonContentEntryGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }
    
    public void Invoke( System.ComponentModel.PropertyChangedEventArgs args)
    {
      // The delegate receives the adapter as sender, not the real entry; after Dispose the
      // delegate is null and nothing runs.
      _eventHandler?.Invoke(_wrappedObject,  args);
    }
    
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing)
    {
      // With disposing false nothing is released.
      if (disposing)
      {
        _eventHandler = null;
        _wrappedObject = null;
        // After both fields are cleared, the object stops sponsoring its own lease; errors from
        // Unregister are ignored.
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

  
  
  
  public class IToggleButtonContentEntryGeneratedRemoteObject :  System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private IToggleButtonContentEntry _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    /// <summary>
    /// Maps each registered callback object to the adapter whose Handler is hooked on the real
    /// entry, so unregister can remove that same subscription.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject, PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter> _PropertyChangedIToggleButtonContentEntryDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject, PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter>();
    
    public IToggleButtonContentEntryGeneratedRemoteObject(IToggleButtonContentEntry baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    
    public void RegisterPropertyChangedIToggleButtonContentEntryEvent(PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter adapter = new PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      // Registering the same callback object twice makes Dictionary.Add throw ArgumentException
      // before the event is hooked.
      _PropertyChangedIToggleButtonContentEntryDictionary.Add(eventGeneratedRemoteObject, adapter);
      _baseObject.PropertyChanged += adapter.Handler;
    }

    public void UnregisterPropertyChangedIToggleButtonContentEntryEvent(PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter adapter;
      _PropertyChangedIToggleButtonContentEntryDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
      if(adapter != null)
      {
        // Handler from the stored adapter matches the delegate added at registration, so -=
        // removes it.
        _baseObject.PropertyChanged -= adapter.Handler;
        _PropertyChangedIToggleButtonContentEntryDictionary.Remove(eventGeneratedRemoteObject);
      }
    }
        
    public bool IsChecked
    {
      get
      {
        return _baseObject.IsChecked;
      }
      set
      {
        _baseObject.IsChecked = value;
      }
    }
    
    public bool IsEnabled
    {
      get
      {
        return _baseObject.IsEnabled;
      }
      set
      {
        _baseObject.IsEnabled = value;
      }
    }
    
    public string AutomationId
    {
      get
      {
        return _baseObject.AutomationId;
      }
    }
    
    public string Title
    {
      get
      {
        return _baseObject.Title;
      }
    }
    
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    protected override void OnFinalRevoke()
    {
      // When the last lifetime token is revoked, the object stops sponsoring its lease and ignores
      // any error, then invokes a non-public Cancel found by name on the lease's runtime type, if
      // one exists.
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
