/*
 * Bridges the Engt address-resolver, device-manager and result interfaces across a System.AddIn
 * contract boundary, one pair of classes per interface. On the calling side an adapter implements
 * the interface and forwards each call to a remote object. The remote object derives from
 * ContractBase and calls the real implementation on the far side. Values of open types cross
 * through ServiceTypeLibrary, using CreateRemoteObject on the way out and CreateAdapterObject on
 * the way in. SpecificServiceTypeLibrary registers every interface with its remote-object type,
 * adapter type and creator class. Device scans send their cancellation across as a Guid plus a
 * flag rather than as a token.
 */
using Zallevia.Common.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engt.Contract
{
  /// <summary>
  /// Calling-side wrapper of an IEngtAddressResolver&lt;TEndPoint&gt;. It holds a ContractHandle on
  /// its remote object while it lives. Once Destroy clears _remoteObject, any call on it throws
  /// NullReferenceException.
  /// </summary>
  public class IEngtAddressResolverGeneratedAdapter<TEndPoint> : IEngtAddressResolver<TEndPoint>, IGeneratedTypesBase
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IEngtAddressResolverGeneratedRemoteObject<TEndPoint> _remoteObject;
    public IEngtAddressResolverGeneratedAdapter(IEngtAddressResolverGeneratedRemoteObject<TEndPoint> remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // A null remote object leaves _handle null. Destroy then hits a NullReferenceException
      // inside its try and only clears the field.
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }
    public LogicAddressPath GetLogicAddressPath(TEndPoint rootGatewayAddress)
    {
      // The endpoint crosses as the object returned by CreateRemoteObject. The numeric suffix
      // selects the remote method that matches this overload, because the remote side takes the
      // endpoint as plain object.
      return _remoteObject.GetLogicAddressPath_1906710809(_serviceLibrary.CreateRemoteObject<TEndPoint>(rootGatewayAddress));
    }
    public LogicAddressPath GetLogicAddressPath(TEndPoint endPoint, EngtDevice device)
    {
      return _remoteObject.GetLogicAddressPath_1738015609(_serviceLibrary.CreateRemoteObject<TEndPoint>(endPoint), device);
    }
    public bool IsGeneratedPipeElementValid()
    {
      return _remoteObject != null;
    }

    /// <summary>
    /// Releases the handle and ignores any exception, then clears the remote object so
    /// IsGeneratedPipeElementValid returns false. The finalizer also calls this, so it can run
    /// twice, and anything thrown by the repeat Dispose is swallowed too.
    /// </summary>
    public void Destroy()
    {
      try
      {
        _handle.Dispose();
      }
      catch (Exception)
      {
      }
      _remoteObject = null;
    }

    ~IEngtAddressResolverGeneratedAdapter()
    {
      Destroy();
    }
  }

  /// <summary>
  /// Far-side partner of the resolver adapter. It receives endpoints as plain objects, turns them
  /// back with CreateAdapterObject and calls the wrapped resolver.
  /// </summary>
  public class IEngtAddressResolverGeneratedRemoteObject<TEndPoint> : ContractBase, IGeneratedTypesBase
  {
    private IEngtAddressResolver<TEndPoint> _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    public IEngtAddressResolverGeneratedRemoteObject(IEngtAddressResolver<TEndPoint> baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    public LogicAddressPath GetLogicAddressPath_1906710809(object rootGatewayAddress)
    {
      return _baseObject.GetLogicAddressPath(_serviceLibrary.CreateAdapterObject<TEndPoint>(rootGatewayAddress));
    }
    public LogicAddressPath GetLogicAddressPath_1738015609(object endPoint, EngtDevice device)
    {
      return _baseObject.GetLogicAddressPath(_serviceLibrary.CreateAdapterObject<TEndPoint>(endPoint), device);
    }
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    /// <summary>
    /// Runs when the contract's last reference is revoked. After the base cleanup it removes this
    /// object as sponsor of its remoting lease and then ends the lease.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();

      // Without Cancel the proxy object remains connected forever.
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;

      try
      {
        // A failing Unregister is ignored so that the lease is still cancelled.
        lease.Unregister(this);
      }
      catch { }

      // ILease exposes no cancel member, so the first non-public instance method named Cancel on
      // the concrete lease type is found by reflection and invoked with no arguments. If the type
      // has no such method, nothing more is done.
      var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
      if (method != null)
      {
        method.Invoke(lease, null);
      }
    }
  }

  public class IEngtDeviceManagerGeneratedAdapter : IEngtDeviceManager, IGeneratedTypesBase
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IEngtDeviceManagerGeneratedRemoteObject _remoteObject;
    public IEngtDeviceManagerGeneratedAdapter(IEngtDeviceManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }
    /// <summary>
    /// Starts the scan on the far side and returns the task of a completion source that crosses
    /// with the call. A CancellationToken cannot cross, so a fresh Guid names this scan and
    /// cancelling becomes a Cancel(guid) call.
    /// </summary>
    public Task<IResult<EngtDevice>> ScanDeviceAsync(LogicAddressPath addressPath, UInt16 depth, IProgress<EngtScanProgress> scanProgress, CancellationToken ct)
    {
      try
      {
        Guid cancellationTokenGuid = Guid.NewGuid();
        // Read once, before the remote call. A token that is already cancelled is sent as this
        // flag, and no callback is registered for it.
        bool alreadyCancelled = ct.IsCancellationRequested;
        RemoteCompletionSource<IResult<EngtDevice>> completionSource = null;

        completionSource = new GeneratedTypesCompletionSource<IResult<EngtDevice>>(_serviceLibrary);

        // The local progress is wrapped in a remote object so that reports can come back across
        // the boundary. A null progress stays null.
        _remoteObject.ScanDeviceAsync(addressPath, depth, scanProgress == null ? null : new IProgressGeneratedRemoteObject<EngtScanProgress>(scanProgress, _serviceLibrary), completionSource, cancellationTokenGuid, alreadyCancelled);
        if (alreadyCancelled == false)
        {
          // Registered only after the remote call, so the far side already holds the guid. If the
          // token is cancelled in between, Register runs the callback at once and Cancel still
          // finds the entry.
          CancellationTokenRegistration registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));

          // Disposing the registration when the task ends, whatever the outcome, stops a later
          // token cancel from calling into the remote object.
          completionSource.Task.ContinueWith(t => registration.Dispose());
        }

        return completionSource.Task;
      }
      catch (System.NullReferenceException ex)
      {
        // Any NullReferenceException, including a call made after Destroy cleared _remoteObject,
        // is returned as a faulted task instead of being thrown.
        return Task.FromException<IResult<EngtDevice>>(ex);
      }
    }

    public EngtDevice GetDevice(LogicAddressPath addressPath)
    {
      return _remoteObject.GetDevice_936955697(addressPath);
    }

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
      {
      }
      _remoteObject = null;
    }

    ~IEngtDeviceManagerGeneratedAdapter()
    {
      Destroy();
    }
  }

  /// <summary>
  /// Far side of the device manager. For each scan it rebuilds a cancellation token from the guid
  /// and flag that crossed, and it exposes Cancel so the adapter can trigger that token.
  /// </summary>
  public class IEngtDeviceManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IEngtDeviceManager _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    /// <summary>
    /// Maps the guid of each running, uncancelled scan to its token source. An entry is added when
    /// the scan starts and removed when its task ends. Every access locks on the dictionary itself.
    /// </summary>
    private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
    public IEngtDeviceManagerGeneratedRemoteObject(IEngtDeviceManager baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    public void ScanDeviceAsync(LogicAddressPath addressPath, UInt16 depth, IProgressGeneratedRemoteObject<EngtScanProgress> scanProgress, RemoteCompletionSource<IResult<EngtDevice>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
    {
      CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
      // An already cancelled scan still runs, but with a cancelled token, and it is never stored
      // because no Cancel call will be sent for it.
      if (alreadyCancelled)
      {
        cancellationTokenSource.Cancel();
      }
      else
      {
        lock (_cancellationTokenSourceDictionary)
        {
          // Add throws if the guid is already present. Each adapter call creates a new Guid.
          _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
        }
      }

      // ExecuteTask is handed the real scan and the completion source. The progress remote object
      // is wrapped back into an adapter so the real manager receives an IProgress.
      var remoteTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ScanDeviceAsync(addressPath, depth, scanProgress == null ? null : new IProgressGeneratedAdapter<EngtScanProgress>(scanProgress, _serviceLibrary), cancellationTokenSource.Token), completionSource, _serviceLibrary);
      if (alreadyCancelled == false)
      {
        // The entry is removed on any completion of remoteTask, so a late Cancel for this guid
        // finds nothing and does nothing.
        remoteTask.ContinueWith(t =>
        {
          lock (_cancellationTokenSourceDictionary)
          {
            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
          }
        });
      }
    }
    public EngtDevice GetDevice_936955697(LogicAddressPath addressPath)
    {
      return _baseObject.GetDevice(addressPath);
    }
    /// <summary>
    /// Looks the source up under the lock but cancels outside it, so callbacks registered on the
    /// token do not run while the lock is held. An unknown or finished guid is ignored.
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
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    /// <summary>
    /// Same lease teardown as in IEngtAddressResolverGeneratedRemoteObject: unregister this object
    /// as sponsor, then call the lease's non-public Cancel.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();

      // Without Cancel the proxy object remains connected forever.
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;

      try
      {
        lease.Unregister(this);
      }
      catch { }

      var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
      if (method != null)
      {
        method.Invoke(lease, null);
      }
    }
  }

  /// <summary>
  /// Calling-side view of an IEngtResultVoid. Each property read goes across the boundary again,
  /// since this class caches nothing.
  /// </summary>
  public class IEngtResultVoidGeneratedAdapter : IEngtResultVoid, IResult, IGeneratedTypesBase
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IEngtResultVoidGeneratedRemoteObject _remoteObject;
    public IEngtResultVoidGeneratedAdapter(IEngtResultVoidGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }
    public int EngtReturnCode
    {
      get
      {
        return _remoteObject.EngtReturnCode;
      }
    }
    public bool Successful
    {
      get
      {
        return _remoteObject.Successful;
      }
    }
    public LocalizedString Message
    {
      get
      {
        return _remoteObject.Message;
      }
    }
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
      {
      }
      _remoteObject = null;
    }

    ~IEngtResultVoidGeneratedAdapter()
    {
      Destroy();
    }
  }

  /// <summary>
  /// Far-side partner of IEngtResultVoidGeneratedAdapter. It reads each property straight from the
  /// wrapped result.
  /// </summary>
  public class IEngtResultVoidGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IEngtResultVoid _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    public IEngtResultVoidGeneratedRemoteObject(IEngtResultVoid baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    public int EngtReturnCode
    {
      get
      {
        return _baseObject.EngtReturnCode;
      }
    }
    public bool Successful
    {
      get
      {
        return _baseObject.Successful;
      }
    }
    public LocalizedString Message
    {
      get
      {
        return _baseObject.Message;
      }
    }
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    /// <summary>
    /// Same lease teardown as the other remote objects in this file.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();

      // Without Cancel the proxy object remains connected forever.
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;

      try
      {
        lease.Unregister(this);
      }
      catch { }

      var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
      if (method != null)
      {
        method.Invoke(lease, null);
      }
    }
  }

  public class IEngtResultGeneratedAdapter<TData> : IEngtResult<TData>, IGeneratedTypesBase
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IEngtResultGeneratedRemoteObject<TData> _remoteObject;
    public IEngtResultGeneratedAdapter(IEngtResultGeneratedRemoteObject<TData> remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }
    public int EngtReturnCode
    {
      get
      {
        return _remoteObject.EngtReturnCode;
      }
    }
    public bool Successful
    {
      get
      {
        return _remoteObject.Successful;
      }
    }
    public LocalizedString Message
    {
      get
      {
        return _remoteObject.Message;
      }
    }
    public TData Data
    {
      get
      {
        // Data crosses as a plain object and is converted with CreateAdapterObject on every read.
        return _serviceLibrary.CreateAdapterObject<TData>(_remoteObject.Data);
      }
    }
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
      {
      }
      _remoteObject = null;
    }

    ~IEngtResultGeneratedAdapter()
    {
      Destroy();
    }
  }

  public class IEngtResultGeneratedRemoteObject<TData> : ContractBase, IGeneratedTypesBase
  {
    private IEngtResult<TData> _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    public IEngtResultGeneratedRemoteObject(IEngtResult<TData> baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }
    public int EngtReturnCode
    {
      get
      {
        return _baseObject.EngtReturnCode;
      }
    }
    public bool Successful
    {
      get
      {
        return _baseObject.Successful;
      }
    }
    public LocalizedString Message
    {
      get
      {
        return _baseObject.Message;
      }
    }
    public object Data
    {
      get
      {
        // Converted with CreateRemoteObject on every read before it crosses to the adapter.
        return _serviceLibrary.CreateRemoteObject<TData>(_baseObject.Data);
      }
    }
    public bool IsGeneratedPipeElementValid()
    {
      return _baseObject != null;
    }

    /// <summary>
    /// Same lease teardown as the other remote objects in this file.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();

      // Without Cancel the proxy object remains connected forever.
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;

      try
      {
        lease.Unregister(this);
      }
      catch { }

      var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
      if (method != null)
      {
        method.Invoke(lease, null);
      }
    }
  }

  /// <summary>
  /// Registers each contract interface with a PipeElementsMapper naming the interface, its
  /// remote-object type, its adapter type and a creator class. Generic interfaces are registered by
  /// their open definitions, and the two Communication interfaces come from another namespace.
  /// </summary>
  public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary
  {
    public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache)
    {
      DispatcherService = uiDispatcher;
      PipeElementResolver = pipeElementResolver;
      GlobalViewCache = globalViewChache;
      RegisterType(typeof(Zallevia.Engt.Contract.IEngtAddressResolver<>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.IEngtAddressResolver<>), typeof(Zallevia.Engt.Contract.IEngtAddressResolverGeneratedRemoteObject<>), typeof(Zallevia.Engt.Contract.IEngtAddressResolverGeneratedAdapter<>), typeof(Zallevia.Engt.Contract.IEngtAddressResolverObjectCreator1)));
      RegisterType(typeof(Zallevia.Engt.Contract.IEngtDeviceManager), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.IEngtDeviceManager), typeof(Zallevia.Engt.Contract.IEngtDeviceManagerGeneratedRemoteObject), typeof(Zallevia.Engt.Contract.IEngtDeviceManagerGeneratedAdapter), typeof(Zallevia.Engt.Contract.IEngtDeviceManagerObjectCreator0)));
      RegisterType(typeof(Zallevia.Engt.Contract.IEngtResultVoid), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.IEngtResultVoid), typeof(Zallevia.Engt.Contract.IEngtResultVoidGeneratedRemoteObject), typeof(Zallevia.Engt.Contract.IEngtResultVoidGeneratedAdapter), typeof(Zallevia.Engt.Contract.IEngtResultVoidObjectCreator0)));
      RegisterType(typeof(Zallevia.Engt.Contract.IEngtResult<>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.IEngtResult<>), typeof(Zallevia.Engt.Contract.IEngtResultGeneratedRemoteObject<>), typeof(Zallevia.Engt.Contract.IEngtResultGeneratedAdapter<>), typeof(Zallevia.Engt.Contract.IEngtResultObjectCreator1)));
      RegisterType(typeof(Zallevia.Engt.Contract.Communication.IEngtComChannelProvider), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.Communication.IEngtComChannelProvider), typeof(Zallevia.Engt.Contract.Communication.IEngtComChannelProviderGeneratedRemoteObject), typeof(Zallevia.Engt.Contract.Communication.IEngtComChannelProviderGeneratedAdapter), typeof(Zallevia.Engt.Contract.Communication.IEngtComChannelProviderObjectCreator0)));
      RegisterType(typeof(Zallevia.Engt.Contract.Communication.IEngtComService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Engt.Contract.Communication.IEngtComService), typeof(Zallevia.Engt.Contract.Communication.IEngtComServiceGeneratedRemoteObject), typeof(Zallevia.Engt.Contract.Communication.IEngtComServiceGeneratedAdapter), typeof(Zallevia.Engt.Contract.Communication.IEngtComServiceObjectCreator0)));
    }
    /// <summary>
    /// Wraps an IListContract&lt;object&gt; as an IList&lt;U&gt;: items are converted with
    /// CreateAdapterObject&lt;U&gt; when read and with CreateRemoteObject&lt;U&gt; when written.
    /// Any other contract type fails the cast with InvalidCastException.
    /// </summary>
    public override object CreateListAdapter<U>(object listContract)
    {
      return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
    }
  }
  /// <summary>
  /// Builds either wrapper for IEngtAddressResolver&lt;TEndPoint&gt;. Both methods return null
  /// instead of throwing when the input is null or of the wrong type.
  /// </summary>
  public static class IEngtAddressResolverObjectCreator1
  {
    public static object CreateGeneratedRemoteObject<TEndPoint>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }
      else if (originalObject is IEngtAddressResolver<TEndPoint>)
      {
        var result = new IEngtAddressResolverGeneratedRemoteObject<TEndPoint>((IEngtAddressResolver<TEndPoint>)originalObject, serviceTypeLibrary);
        // A wrapper that reports itself invalid is dropped and null is returned in its place.
        if (result.IsGeneratedPipeElementValid() == false)
        {
          return null;
        }
        return result;
      }

      return null;
    }
    public static object CreateGeneratedAdapter<TEndPoint>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }
      else if (originalObject is IEngtAddressResolverGeneratedRemoteObject<TEndPoint>)
      {
        // This side accepts only the matching remote-object type, not a resolver itself.
        var result = new IEngtAddressResolverGeneratedAdapter<TEndPoint>((IEngtAddressResolverGeneratedRemoteObject<TEndPoint>)originalObject, serviceTypeLibrary);
        if (result.IsGeneratedPipeElementValid() == false)
        {
          return null;
        }
        return result;
      }

      return null;
    }
  }

}
