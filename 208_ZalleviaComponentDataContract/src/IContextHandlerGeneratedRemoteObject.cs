/*
 * Exposes a local IContextHandler to callers across an add-in contract boundary, as the target of
 * IContextHandlerGeneratedAdapter. The async action is not awaited here. Instead it goes to
 * CrossBoundaryTaskExecuterGeneratedTypes together with the caller's completion source, which
 * carries the outcome back. Label and IsEnabled forward directly. When the last lifetime token is
 * revoked, OnFinalRevoke detaches the object from its remoting lease.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;

namespace Zallevia.ComponentData.Contract
{
  public class IContextHandlerGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    private IContextHandler _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    public IContextHandlerGeneratedRemoteObject(IContextHandler baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      // serviceLibrary is dereferenced here, so it must not be null.
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    public void ContextActionAsync(RemoteCompletionSource<bool> completionSource)
    {
      // The lambda defers the call to the base object, so when ContextActionAsync actually runs is
      // left to ExecuteTask. This method returns void and reports the result only through
      // completionSource.
      CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((System.Func<System.Threading.Tasks.Task>) (() => this._baseObject.ContextActionAsync()), completionSource, this._serviceLibrary);
    }

    public Zallevia.Common.Contract.LocalizedString Label
    {
      get
      {
        return this._baseObject.Label;
      }
      set
      {
        this._baseObject.Label = value;
      }
    }

    public bool IsEnabled
    {
      get
      {
        return this._baseObject.IsEnabled;
      }
      set
      {
        this._baseObject.IsEnabled = value;
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      if ((object) this._baseObject != null)
        return true;
      else
        return false;
    }

    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
      object objectRef = (object) this.GetLifetimeService();
      // Without an ILease there is nothing to clean up. Otherwise the object removes itself as
      // sponsor, ignoring any failure, and then invokes the lease's non-public Cancel method by
      // reflection when one exists.
      if (!(objectRef is ILease remoteLifetime))
        return;

      try
      {
        remoteLifetime.Unregister((ISponsor) this);
      }
      catch
      {
      }
      ((IEnumerable<MethodInfo>) remoteLifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)).FirstOrDefault<MethodInfo>((Func<MethodInfo, bool>) (info=> info.Name == "Cancel"))?.Invoke((object) remoteLifetime, (object[]) null);
    }
  }
}
