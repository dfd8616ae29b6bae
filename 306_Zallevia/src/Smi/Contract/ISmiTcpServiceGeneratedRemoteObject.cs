/*
 * Sits beside a real ISmiTcpService and runs the ConnectAsync calls forwarded by
 * ISmiTcpServiceGeneratedAdapter. It uses the same per-call CancellationTokenSource table, Cancel
 * method and lease cleanup as the connection's remote object.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
// Auto-generated file, edits will be discarded
namespace Zallevia.Smi.Contract
{

  public class ISmiTcpServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    #region Members
    private ISmiTcpService _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    /// <summary>
    /// Locked on itself for every access, since entries are added, removed in continuations and
    /// looked up by Cancel on different threads.
    /// </summary>
    private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
    #endregion [End] Members
    #region Constructor
    public ISmiTcpServiceGeneratedRemoteObject(ISmiTcpService baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    #endregion [End] Constructor
    #region Methods
    public void ConnectAsync(IPAddress address, ISmiTcpServiceinitConnectionGeneratedRemoteObject0 initConnection, RemoteCompletionSource<ISmiTcpConnection> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
    {
      CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
      if (alreadyCancelled)
      {
        cancellationTokenSource.Cancel();
      }
      else
      {
        lock (_cancellationTokenSourceDictionary)
        {
          _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
        }
      }
      // The callback wrapper is adapted here so the real service gets an
      // Action<ISmiTcpConnection>; any connection it passes to that action is wrapped as a remote
      // object before crossing back.
      Task<ISmiTcpConnection> task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(address, new ISmiTcpServiceinitConnectionGeneratedAdapter0(initConnection, _serviceLibrary).Invoke, cancellationTokenSource.Token), completionSource, _serviceLibrary);
      if (!alreadyCancelled)
      {
        // Removes the entry whether the connect succeeded, failed or was cancelled.
        task.ContinueWith(t =>
        {
          lock (_cancellationTokenSourceDictionary)
          {
            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
          }
        });
      }
    }
    #endregion [End] Methods
    #region Properties
    #endregion [End] Properties
    #region Events
    #endregion [End] Events

    #region Cancellation
    /// <summary>
    /// Reached through the adapter's token registration; an unknown or finished Guid does nothing.
    /// </summary>
    public void Cancel(Guid cancellationGuid)
    {
      CancellationTokenSource cancellationTokenSource = null;
      lock (_cancellationTokenSourceDictionary)
      {
        _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
      }
      if (cancellationTokenSource != null)
      {
        cancellationTokenSource.Cancel();
      }
    }
    #endregion [End] Cancellation

    #region IGeneratedTypesBase

    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    #endregion

    /// <summary>
    /// Unregisters from the lease, ignoring failures, then invokes a non-public instance method
    /// named Cancel on the lease if its runtime type has one.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
      ILease lease = (ILease)GetLifetimeService();
      if (lease == null)
      {
        return;
      }
      try
      {
        lease.Unregister(this);
      }
      catch
      { }
      MethodInfo revokeMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

        revokeMethod?.Invoke(lease, null);

    }




  }
}
