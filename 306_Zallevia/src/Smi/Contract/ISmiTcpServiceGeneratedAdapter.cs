/*
 * Lets a caller use an ISmiTcpService across an add-in contract boundary. ConnectAsync is
 * forwarded to ISmiTcpServiceGeneratedRemoteObject with the same Guid and already-cancelled scheme
 * as the connection adapter. The initConnection callback travels with it: here it is wrapped in
 * ISmiTcpServiceinitConnectionGeneratedRemoteObject0, and the remote side wraps that in
 * ISmiTcpServiceinitConnectionGeneratedAdapter0 and hands its Invoke to the real service. When the
 * service calls back with a connection, that connection becomes a remote object, crosses back, and
 * becomes an ISmiTcpConnection adapter before the caller's delegate sees it.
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
  public class ISmiTcpServiceGeneratedAdapter : ISmiTcpService, IGeneratedTypesBase
  {
    #region Members
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private ISmiTcpServiceGeneratedRemoteObject _remoteObject;
    #endregion [End] Members

    #region Constructor
    public ISmiTcpServiceGeneratedAdapter(ISmiTcpServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // A null remote object leaves the handle null; Destroy later swallows the resulting
      // NullReferenceException.
      _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
    }
    #endregion [End] Constructor
    #region Methods

    public Task<ISmiTcpConnection> ConnectAsync(IPAddress address, Action<ISmiTcpConnection> initConnection, CancellationToken ct)
    {
      try
      {
        Guid cancellationTokenGuid = Guid.NewGuid();
        bool alreadyCancelled = ct.IsCancellationRequested;
        RemoteCompletionSource<ISmiTcpConnection> remoteCompletionSource = null;
          remoteCompletionSource = new GeneratedTypesCompletionSource<ISmiTcpConnection>(_serviceLibrary);
        // The callback wrapper is created even when initConnection is null; its Invoke then skips
        // the delegate.
        _remoteObject.ConnectAsync(address, new ISmiTcpServiceinitConnectionGeneratedRemoteObject0(initConnection, _serviceLibrary), remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
        if (!alreadyCancelled)
        {
          // Reads _remoteObject once, so a concurrent Destroy turns the callback into a no-op.
          CancellationTokenRegistration registration = ct.Register(() => { ISmiTcpServiceGeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
          remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
        }
        return remoteCompletionSource.Task;
      }
      catch (NullReferenceException ex)
      {
        // A destroyed or invalid adapter yields a Task faulted with the error.
        return Task.FromException<ISmiTcpConnection>(ex);
      }
}
    #endregion [End] Methods
    #region Properties
    #endregion [End] Properties
    #region Events
    #endregion [End] Events

    #region IGeneratedTypesBase

    public bool IsGeneratedPipeElementValid()
    {
      return _remoteObject != null;
    }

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

    ~ISmiTcpServiceGeneratedAdapter()
    {
      Destroy();
    }
    #endregion [End] IGeneratedTypesBase
  }

  /// <summary>
  /// Used on the caller's side: Invoke receives the connection as a remote object and converts it
  /// back into an adapter for the caller's delegate.
  /// </summary>
  public class ISmiTcpServiceinitConnectionGeneratedRemoteObject0 : System.AddIn.Pipeline.ContractBase
  {
    #region Members
    private readonly Action<ISmiTcpConnection> _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    #endregion [End] Members

    #region Constructor
    public ISmiTcpServiceinitConnectionGeneratedRemoteObject0(Action<ISmiTcpConnection> wrappedObject, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _serviceLibrary = serviceLibrary;
    }
    #endregion [End] Constructor

    #region Methods
    public void Invoke(object p0 )
    {
      // A null p0, or one that is not a connection remote object, reaches the delegate as null,
      // because CreateGeneratedAdapter returns null in both cases.
      _wrappedObject?.Invoke(p0==null?null:(ISmiTcpConnection) ISmiTcpConnectionObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
    }

    #endregion [End] Methods
  }
  /// <summary>
  /// Built on the service's side around the received callback wrapper; its Invoke is the Action the
  /// real service calls.
  /// </summary>
  public class ISmiTcpServiceinitConnectionGeneratedAdapter0
  {
    #region Members
    private ContractHandle _handle;
    private readonly ISmiTcpServiceinitConnectionGeneratedRemoteObject0 _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    #endregion [End] Members

    #region Constructor
    public ISmiTcpServiceinitConnectionGeneratedAdapter0(ISmiTcpServiceinitConnectionGeneratedRemoteObject0 wrappedObject, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _serviceLibrary = serviceLibrary;

      if (wrappedObject != null)
      {
        // Holds a lifetime token on the callback wrapper for as long as this adapter holds the
        // handle.
        _handle = new ContractHandle(wrappedObject);
      }
    }
    #endregion [End] Constructor
    #region Methods
    public void Invoke(ISmiTcpConnection p0)
    {
      // The cast to object makes the null test a plain reference comparison.
      _wrappedObject?.Invoke((object)p0==null?null: ISmiTcpConnectionObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
    }

    #endregion [End] Methods
  }
}
