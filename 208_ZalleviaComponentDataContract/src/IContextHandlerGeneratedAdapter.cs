/*
 * Lets a caller use an IContextHandler that lives across an add-in contract boundary. The async
 * action and the Label and IsEnabled properties are forwarded to
 * IContextHandlerGeneratedRemoteObject. For the async action, the adapter hands a completion
 * source to the remote side and returns that source's Task, which completes when the remote work
 * reports back. A ContractHandle holds a lifetime token on the remote object until Destroy, which
 * the finalizer also runs.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Threading.Tasks;

namespace Zallevia.ComponentData.Contract
{
  public class IContextHandlerGeneratedAdapter : IContextHandler, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private IContextHandlerGeneratedRemoteObject _remoteObject;
    public IContextHandlerGeneratedAdapter(IContextHandlerGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle((System.AddIn.Contract.IContract) remoteObject) : (System.AddIn.Pipeline.ContractHandle) null;
    }

    public System.Threading.Tasks.Task ContextActionAsync()
    {
      try
      {
        RemoteCompletionSource<bool> localCompletionSource=(RemoteCompletionSource<bool>) null;
        // This source is passed to the remote call below, and its Task is what the caller awaits.
        // Its bool result is dropped, since the method returns a plain Task.
        localCompletionSource = new GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
        // Only NullReferenceException is turned into a returned Task; any other exception from
        // this call reaches the caller directly.
        this._remoteObject.ContextActionAsync(localCompletionSource);
        return localCompletionSource.Task;
      }
      catch(System.NullReferenceException ex)
      {
        // After Destroy the returned Task is faulted with the error.
        return System.Threading.Tasks.Task.FromException(ex);
      }
    }

    public Zallevia.Common.Contract.LocalizedString Label
    {
      get
      {
        return this._remoteObject.Label;
      }
      set
      {
        // Property reads and writes each go straight to the remote object, with no conversion.
        this._remoteObject.Label = value;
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

    public bool IsGeneratedPipeElementValid()
    {
      if (this._remoteObject != null)
        return true;
      else
        return false;
    }

    public void Destroy()
    {
      try
      {
        // Any exception from disposing, including a null _handle, is swallowed, so neither Destroy
        // nor the finalizer throws.
        this._handle.Dispose();
      }
      catch (Exception ex)
      {
      }
      this._remoteObject = null;
    }

    ~IContextHandlerGeneratedAdapter()
    {
      this.Destroy();
    }
  }
}
