/*
 * Sits beside a real ISmiTcpConnection and runs the calls that ISmiTcpConnectionGeneratedAdapter
 * forwards across the contract boundary. Each async method starts the real call through
 * CrossBoundaryTaskExecuterGeneratedTypes with the caller's completion source. Cancellable calls
 * create their own CancellationTokenSource and, unless the caller was already cancelled, keep it
 * in a Guid-keyed dictionary until the task finishes. This lets Cancel, reached through the
 * adapter's token registration, find and cancel it. Event sources are wrapped in new remote
 * objects on each read. OnFinalRevoke detaches the object from its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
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
  public class ISmiTcpConnectionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    #region Members
    private ISmiTcpConnection _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    /// <summary>
    /// Every access locks the dictionary itself, because entries are added on the calling thread,
    /// removed in task continuations and looked up by Cancel from a separate call.
    /// </summary>
    private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
    #endregion [End] Members
    #region Constructor
    public ISmiTcpConnectionGeneratedRemoteObject(ISmiTcpConnection baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    #endregion [End] Constructor
    #region Methods
    public void CloseAsync(RemoteCompletionSource<bool> completionSource)
    {
      CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CloseAsync(), completionSource, _serviceLibrary);
    }
    public void SendReceiveAsync(byte[] reqFrame, RemoteCompletionSource<Result<byte[]>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
    {
      // Created for every call, cancelled or not, so the real call always receives a token.
      CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
      if (alreadyCancelled)
      {
        // Cancelled before the call starts and never stored, so a later Cancel for this Guid finds
        // nothing.
        cancellationTokenSource.Cancel();
      }
      else
      {
        lock (_cancellationTokenSourceDictionary)
        {
          // Add throws on a duplicate Guid; the adapter creates a new Guid for each call.
          _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
        }
      }
      Task<Result<byte[]>> task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendReceiveAsync(reqFrame, cancellationTokenSource.Token), completionSource, _serviceLibrary);
      if (!alreadyCancelled)
      {
        // Removal on completion, whatever the outcome, keeps the dictionary from growing; a Cancel
        // arriving afterwards finds no entry and does nothing.
        task.ContinueWith(t =>
        {
          lock (_cancellationTokenSourceDictionary)
          {
            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
          }
        });
      }
    }
    /// <summary>
    /// Same flow as SendReceiveAsync, with one token source covering the whole batch of frames.
    /// </summary>
    public void SendReceiveMultiAsync(byte[][] reqFrames, RemoteCompletionSource<Result<byte[]>[]> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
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
      Task<Result<byte[]>[]> task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendReceiveMultiAsync(reqFrames, cancellationTokenSource.Token), completionSource, _serviceLibrary);
      if (!alreadyCancelled)
      {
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
    public IPAddress Address { get {
        return _baseObject.Address;
    } }
    public ConnectionState State { get {
        return _baseObject.State;
    } }
    /// <summary>
    /// Typed as object because the value crosses the contract; the adapter turns it back into an
    /// IEventSource with IEventSourceObjectCreator2.
    /// </summary>
    public object StateChanged { get {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ISmiTcpConnection, ConnectionStateChangedEventArgs>(_baseObject.StateChanged, _serviceLibrary);
    } }
    public object Unsolicited { get {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ISmiTcpConnection, byte[]>(_baseObject.Unsolicited, _serviceLibrary);
    } }
    public object InvalidFrameReceived { get {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ISmiTcpConnection, byte[]>(_baseObject.InvalidFrameReceived, _serviceLibrary);
    } }
    #endregion [End] Properties
    #region Events
    #endregion [End] Events

    #region Cancellation
    public void Cancel(Guid cancellationGuid)
    {
      CancellationTokenSource cancellationTokenSource = null;
      lock (_cancellationTokenSourceDictionary)
      {
        _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
      }
      // Null when the Guid was never stored or its call has already finished.
      if (cancellationTokenSource != null)
      {
        // Cancel runs outside the lock, so callbacks registered on the token do not execute while
        // the dictionary is held.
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
    /// Runs after the base lifetime handling. It unregisters this object from its lease, ignoring
    /// any exception. It then looks up a non-public instance method named Cancel on the lease's
    /// runtime type and invokes it with no arguments if one exists.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
      // GetLifetimeService returns null when there is no lease, and then nothing further is done.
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
