/*
 * Lets a caller use an ISmiTcpConnection that lives across an add-in contract boundary by
 * forwarding every member to ISmiTcpConnectionGeneratedRemoteObject. Each async call creates a
 * completion source and returns its Task. Cancellable calls also get a fresh Guid, which the
 * remote side uses to find the matching CancellationTokenSource. The ContractHandle keeps the
 * remote object alive until Destroy, which the finalizer also calls. After Destroy the remote
 * reference is null, so the methods return faulted tasks and the properties throw.
 */
using System;
using System.AddIn.Pipeline;
using System.Net;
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
  public class ISmiTcpConnectionGeneratedAdapter : ISmiTcpConnection, IGeneratedTypesBase
  {
    #region Members
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private ISmiTcpConnectionGeneratedRemoteObject _remoteObject;
    #endregion [End] Members

    #region Constructor
    public ISmiTcpConnectionGeneratedAdapter(ISmiTcpConnectionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // A null remote object gives a null handle and an adapter that IsGeneratedPipeElementValid
      // reports as invalid.
      _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
    }
    #endregion [End] Constructor
    #region Methods

    public Task CloseAsync()
    {
      try
      {
        RemoteCompletionSource<bool> remoteCompletionSource = null;
          remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
        _remoteObject.CloseAsync(remoteCompletionSource);
        return remoteCompletionSource.Task;
      }
      catch (NullReferenceException ex)
      {
        // After Destroy, or with a null remote object, the returned Task is faulted with the error.
        return Task.FromException(ex);
      }
    }
    public Task<Result<byte[]>> SendReceiveAsync(byte[] reqFrame, CancellationToken ct)
    {
      try
      {
        // Example: if ct is cancelled after the check below but before Register, Register runs the
        // callback at once; the remote call has already stored its token source under this Guid,
        // so Cancel still finds and cancels it.
        Guid cancellationTokenGuid = Guid.NewGuid();
        // When the token is already cancelled, the remote side cancels its own token source
        // immediately and never stores it, so no registration is made here.
        bool alreadyCancelled = ct.IsCancellationRequested;
        RemoteCompletionSource<Result<byte[]>> remoteCompletionSource = null;
          remoteCompletionSource = new GeneratedTypesCompletionSource<Result<byte[]>>(_serviceLibrary);
        _remoteObject.SendReceiveAsync(reqFrame, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
        if (!alreadyCancelled)
        {
          // Reads _remoteObject into a local so that a concurrent Destroy, which nulls the field,
          // turns the callback into a no-op instead of an exception.
          CancellationTokenRegistration registration = ct.Register(() => { ISmiTcpConnectionGeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
          // The registration is released once the remote task finishes, whatever its outcome.
          remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
        }
        return remoteCompletionSource.Task;
      }
      catch (NullReferenceException ex)
      {
        // Same faulted-task path as CloseAsync.
        return Task.FromException<Result<byte[]>>(ex);
      }
}
    /// <summary>
    /// Same flow as SendReceiveAsync, with one completion source covering the whole array of
    /// request frames.
    /// </summary>
    public Task<Result<byte[]>[]> SendReceiveMultiAsync(byte[][] reqFrames, CancellationToken ct)
    {
      try
      {
        Guid cancellationTokenGuid = Guid.NewGuid();
        bool alreadyCancelled = ct.IsCancellationRequested;
        RemoteCompletionSource<Result<byte[]>[]> remoteCompletionSource = null;
          remoteCompletionSource = new GeneratedTypesCompletionSource<Result<byte[]>[]>(_serviceLibrary);
        _remoteObject.SendReceiveMultiAsync(reqFrames, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
        if (!alreadyCancelled)
        {
          CancellationTokenRegistration registration = ct.Register(() => { ISmiTcpConnectionGeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
          remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
        }
        return remoteCompletionSource.Task;
      }
      catch (NullReferenceException ex)
      {
        return Task.FromException<Result<byte[]>[]>(ex);
      }
}
    #endregion [End] Methods
    #region Properties

    /// <summary>
    /// Unlike the methods, these getters are not wrapped, so after Destroy they throw
    /// NullReferenceException.
    /// </summary>
    public IPAddress Address { get {
        return _remoteObject.Address;
    } }

    public ConnectionState State { get {
        return _remoteObject.State;
    } }

    public IEventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs> StateChanged { get {
        // Each read wraps the remote event source in a new adapter, so two reads return different
        // objects.
        return (IEventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ISmiTcpConnection, ConnectionStateChangedEventArgs>(_remoteObject.StateChanged, _serviceLibrary);
    } }

    public IEventSource<ISmiTcpConnection, byte[]> Unsolicited { get {
        return (IEventSource<ISmiTcpConnection, byte[]>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ISmiTcpConnection, byte[]>(_remoteObject.Unsolicited, _serviceLibrary);
    } }

    public IEventSource<ISmiTcpConnection, byte[]> InvalidFrameReceived { get {
        return (IEventSource<ISmiTcpConnection, byte[]>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ISmiTcpConnection, byte[]>(_remoteObject.InvalidFrameReceived, _serviceLibrary);
    } }

    #endregion [End] Properties
    #region Events
    #endregion [End] Events

    #region IGeneratedTypesBase

    public bool IsGeneratedPipeElementValid()
    {
      return _remoteObject != null;
    }

    /// <summary>
    /// Disposing the handle releases the lifetime token. Any exception is swallowed, including the
    /// NullReferenceException from a null handle, so the remote reference is cleared in every case.
    /// </summary>
    public void Destroy()
    {
      try
      {
        _handle.Dispose();
      }
      catch (Exception)
      {}
      _remoteObject = null;
    }

    /// <summary>
    /// Calls Destroy so the lifetime token is released even when no caller did so.
    /// </summary>
    ~ISmiTcpConnectionGeneratedAdapter()
    {
      Destroy();
    }
    #endregion [End] IGeneratedTypesBase
  }
}
