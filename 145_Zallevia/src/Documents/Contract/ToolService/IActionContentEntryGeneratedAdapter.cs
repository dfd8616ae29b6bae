/*
 * Passes an action content entry across an add-in pipeline boundary, with a type for each side.
 * IActionContentEntryGeneratedRemoteObject wraps the real entry as a ContractBase and passes each
 * call on to it. IActionContentEntryGeneratedAdapter offers the same entry interface on the other
 * side and sends every member to such a remote object. The adapter holds a ContractHandle that
 * keeps the remote object alive until Destroy or finalization releases it. The remote object
 * cleans up its remoting lease when its last lifetime token is revoked.
 */
using System.Linq;

namespace Zallevia.Documents.Contract.ToolService
{
  
  public class IActionContentEntryGeneratedAdapter :  IActionContentEntry, IBaseContentEntry, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// Created only for a non-null remote object; disposing it in Destroy releases the lifetime
    /// token that keeps the remote contract alive.
    /// </summary>
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IActionContentEntryGeneratedRemoteObject _remoteObject;
    
      public IActionContentEntryGeneratedAdapter(IActionContentEntryGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }
    
    public void Action()
    {
      // Action on this side becomes a call to the remote Action_1189684547, which calls Action on
      // the wrapped entry.
      this._remoteObject.Action_1189684547();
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
      // Returns false once Destroy has cleared the remote reference, or when the adapter was built
      // with null.
      return this._remoteObject != null;
    }
    
    public void Destroy()
    {
      try
      {
        // When no handle was created, this call throws and the empty catch absorbs it, so the
        // remote reference is still cleared below.
        this._handle.Dispose();
      }
      catch (System.Exception )
      {
      }
      this._remoteObject = null;
    }
    
    ~IActionContentEntryGeneratedAdapter()
    {
      Destroy();
    }
  }

  
  
  
  public class IActionContentEntryGeneratedRemoteObject :  System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private IActionContentEntry _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
      public IActionContentEntryGeneratedRemoteObject(IActionContentEntry baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }
    
    public void Action_1189684547()
    {

      _baseObject.Action();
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
      // After the base revocation, the object stops sponsoring its own lease and ignores any error
      // from that. It then finds a non-public instance method named Cancel on the lease's runtime
      // type and invokes it with no arguments, skipping this step when no such method exists.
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
