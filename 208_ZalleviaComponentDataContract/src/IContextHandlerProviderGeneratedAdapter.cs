/*
 * Lets a caller ask a context-handler provider across an add-in contract boundary for the handlers
 * that apply to a component. The component is wrapped as a remote object before crossing. The
 * answer comes back as a list view whose items become IContextHandler adapters as they are read. A
 * ContractHandle holds a lifetime token on the remote provider until Destroy or the finalizer
 * releases it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
  public class IContextHandlerProviderGeneratedAdapter : IContextHandlerProvider, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IContextHandlerProviderGeneratedRemoteObject _remoteObject;
    public IContextHandlerProviderGeneratedAdapter(IContextHandlerProviderGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle((System.AddIn.Contract.IContract) remoteObject) : (System.AddIn.Pipeline.ContractHandle) null;
    }

    public System.Collections.Generic.IEnumerable<IContextHandler> GetContextHandlers(IComponent component)
    {
      // A null component is sent as null instead of being wrapped. Any other component is wrapped
      // with IComponentObjectCreator0, so the provider receives something it can call into from
      // the other side. The returned view converts elements when they are accessed, not all at
      // once.
      return CollectionAdapters.ToIList<object, IContextHandler>((IListContract<object>) this._remoteObject.GetContextHandlers_358778598(component == null ? (object) null : IComponentObjectCreator0.CreateGeneratedRemoteObject(component, this._serviceLibrary)), (Converter<object, IContextHandler>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IContextHandler>(generatedRemoteObject)), (Converter<IContextHandler, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IContextHandler>(adapter)));
    }

    public bool IsGeneratedPipeElementValid()
    {
      // Returns true until Destroy clears _remoteObject, and never if the adapter was constructed
      // with null.
      if (this._remoteObject != null)
        return true;
      else
        return false;
    }

    public void Destroy()
    {
      try
      {
        // Disposing a null _handle throws; the catch absorbs that and any revoke error before
        // _remoteObject is cleared.
        this._handle.Dispose();
      }
      catch (Exception ex)
      {
      }
      this._remoteObject = null;
    }

    ~IContextHandlerProviderGeneratedAdapter()
    {
      this.Destroy();
    }
  }
}
