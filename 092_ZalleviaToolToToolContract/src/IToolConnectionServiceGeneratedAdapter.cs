/*
 * Presents a remote tool-connection service and a remote parameter set as local
 * IToolConnectionService and IParameterSet objects. Each adapter forwards calls to its remote
 * object and converts connector, connection, parameter and value arguments and results through
 * ServiceTypeLibrary and the ObjectCreator0 helpers. Events run the other way. Each subscribed
 * delegate is wrapped in a ContractBase object that is registered with the remote side. When the
 * remote event fires, that wrapper's Invoke turns the remote event arguments into local ones and
 * calls the delegate. Each adapter holds a ContractHandle on its remote object until Destroy or
 * finalization releases it.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ToolToTool.Contract
{
  /// <summary>
  /// Forwards every IToolConnectionService member to an
  /// IToolConnectionServiceGeneratedRemoteObject. The adapter is valid only while that remote
  /// reference is non-null.
  /// </summary>
  [SuppressMessage("ReSharper", "BadControlBracesIndent")]
  public class IToolConnectionServiceGeneratedAdapter : IToolConnectionService, IGeneratedTypesBase
  {
    /// <summary>
    /// Holds a lifetime token on the remote object, which keeps it alive across the boundary until
    /// Destroy disposes the handle. It is null when the adapter was built with a null remote
    /// object.
    /// </summary>
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IToolConnectionServiceGeneratedRemoteObject _remoteObject;

    /// <summary>
    /// Maps each subscribed Connected delegate to the wrapper registered for it remotely, so remove
    /// can find and unregister that exact wrapper. Delegates that are equal by target and method
    /// share one entry.
    /// </summary>
    private Dictionary<EventHandler<IToolConnection>, ConnectedIToolConnectionServiceEventGeneratedRemoteObject> _ConnectedIToolConnectionServiceDictionary = new Dictionary<EventHandler<IToolConnection>, ConnectedIToolConnectionServiceEventGeneratedRemoteObject>();
    /// <summary>
    /// Same delegate-to-wrapper mapping for Disconnected subscribers.
    /// </summary>
    private Dictionary<EventHandler<IToolConnection>, DisconnectedIToolConnectionServiceEventGeneratedRemoteObject> _DisconnectedIToolConnectionServiceDictionary = new Dictionary<EventHandler<IToolConnection>, DisconnectedIToolConnectionServiceEventGeneratedRemoteObject>();

    public IToolConnectionServiceGeneratedAdapter(IToolConnectionServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // Creating the handle acquires a lifetime token so the remote object stays alive while this
      // adapter uses it. A null remote object gets no handle.
      _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
    }

    public IToolConnector AddConnector(Guid connectorId, string name, ConnectorRole role, Guid connectionType, int maxConnections, ConnectorActions actions)
    {
      // The remote call returns an untyped object, which IToolConnectorObjectCreator0 turns into a
      // local IToolConnector bound to the same service library.
      return (IToolConnector) IToolConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddConnector_1319041466(connectorId, name, role, connectionType, maxConnections, actions), _serviceLibrary);
    }

    public IEnumerable<IToolConnector> GetConnectedConnectors(Guid connectorId)
    {
      // Returns an IList view over the remote list contract. The first converter turns each remote
      // element into a local IToolConnector, and the second turns a local connector back into a
      // remote object for anything written into the list.
      return CollectionAdapters.ToIList(
        _remoteObject.GetConnectedConnectors_1343535906(connectorId),
        @object => _serviceLibrary.CreateAdapterObject<IToolConnector>(@object),
        connector => _serviceLibrary.CreateRemoteObject<IToolConnector>(connector));
    }

    public bool RemoveConnector(Guid connectorId)
    {
      // This and the following setters pass identifiers and values through unchanged and return
      // the remote result, so the remote service decides what false means.
      return _remoteObject.RemoveConnector_1161767960(connectorId);
    }

    public bool SetToolTip(Guid connectorId, string toolTip, bool persist)
    {
      return _remoteObject.SetToolTip_36970683(connectorId, toolTip, persist);
    }

    public bool SetConnectionToolTip(Guid connectionId, string toolTip, bool persist)
    {
      return _remoteObject.SetConnectionToolTip_1643293359(connectionId, toolTip, persist);
    }

    public bool SetVisible(Guid connectorId, bool visible, bool persist)
    {
      return _remoteObject.SetVisible_763009792(connectorId, visible, persist);
    }

    public bool SetEnabled(Guid connectorId, bool enabled, string reason, bool persist)
    {
      return _remoteObject.SetEnabled_954130495(connectorId, enabled, reason, persist);
    }

    public bool SetMaxConnections(Guid connectorId, int maxConnections)
    {
      return _remoteObject.SetMaxConnections_839863881(connectorId, maxConnections);
    }

    public void SetConnectorActions(Guid connectorId, ConnectorActions actions)
    {
      _remoteObject.SetConnectorActions_160632850(connectorId, actions);
    }

    public event EventHandler<IToolConnection> Connected
    {
      add
      {
        // A null handler makes ContainsKey throw ArgumentNullException, so subscribing null fails
        // before any wrapper is made.
        if (_ConnectedIToolConnectionServiceDictionary.ContainsKey(value))
        {
          return;
        }
        // Each subscriber gets its own remote wrapper, keyed by the delegate so that remove can
        // find the same wrapper later. A delegate that is already subscribed is not added again.
        var wrapper = new ConnectedIToolConnectionServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _ConnectedIToolConnectionServiceDictionary.Add(value, wrapper);
        // The wrapper is stored before the remote registration so remove can already find it. The
        // wrapper itself is passed across, and the remote side uses it as the key for the handler
        // it subscribes.
        Env.SafeInvoke(() => _remoteObject.RegisterConnectedIToolConnectionServiceEvent(wrapper));
      }
      remove
      {
        // For a delegate that was never added, TryGetValue leaves wrapper null, so remove does
        // nothing.
        _ConnectedIToolConnectionServiceDictionary.TryGetValue(value, out var wrapper);
        if (wrapper == null)
          return;

        // Unregistering runs before Dispose because the remote side looks its handler up by this
        // wrapper. Once disposed, the wrapper drops its delegate and its lease sponsorship, and a
        // late Invoke calls nothing.
        Env.SafeInvoke(() => _remoteObject.UnregisterConnectedIToolConnectionServiceEvent(wrapper));
        _ConnectedIToolConnectionServiceDictionary.Remove(value);
        (wrapper as IDisposable)?.Dispose();
      }
    }

    public event EventHandler<IToolConnection> Disconnected
    {
      add
      {
        if (_DisconnectedIToolConnectionServiceDictionary.ContainsKey(value))
        {
          return;
        }
        // Same per-delegate wrapper scheme as Connected; a duplicate delegate is ignored.
        var wrapper = new DisconnectedIToolConnectionServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _DisconnectedIToolConnectionServiceDictionary.Add(value, wrapper);
        Env.SafeInvoke(() => _remoteObject.RegisterDisconnectedIToolConnectionServiceEvent(wrapper));
      }
      remove
      {
        // As with Connected, an unknown delegate is ignored, and the remote unregister runs before
        // the wrapper is disposed.
        _DisconnectedIToolConnectionServiceDictionary.TryGetValue(value, out var wrapper);
        if (wrapper == null)
          return;

        Env.SafeInvoke(() => _remoteObject.UnregisterDisconnectedIToolConnectionServiceEvent(wrapper));
        _DisconnectedIToolConnectionServiceDictionary.Remove(value);
        (wrapper as IDisposable)?.Dispose();
      }
    }

    public IEnumerable<IToolConnector> Connectors
    {
      get
      {
        // Each read builds a new list view over the remote Connectors contract, with the same
        // element conversions as GetConnectedConnectors.
        return CollectionAdapters.ToIList(
          _remoteObject.Connectors,
          @object => _serviceLibrary.CreateAdapterObject<IToolConnector>(@object),
          connector => _serviceLibrary.CreateRemoteObject<IToolConnector>(connector));
      }
    }

    public IEnumerable<IToolConnection> Connections
    {
      get
      {
        // Same list view as Connectors, but elements convert to and from IToolConnection.
        return CollectionAdapters.ToIList(
          _remoteObject.Connections,
          @object => _serviceLibrary.CreateAdapterObject<IToolConnection>(@object),
          connection => _serviceLibrary.CreateRemoteObject<IToolConnection>(connection));
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      // Returns false once Destroy has run or when the adapter was built with a null remote
      // object.
      return _remoteObject != null;
    }

    /// <summary>
    /// Releases the lifetime token and drops the remote reference. It can run twice, once from an
    /// explicit call and once from the finalizer. Any exception from disposing the handle is
    /// caught, so the reference is still cleared.
    /// </summary>
    public void Destroy()
    {
      try
      {
        _handle.Dispose();
      }
      catch (Exception e)
      {
      }

      // After this, members that use the remote object must not be called.
      _remoteObject = null;
    }

    ~IToolConnectionServiceGeneratedAdapter()
    {
      // If Destroy was not called, finalization releases the lifetime token, so an abandoned
      // adapter does not keep the remote object alive.
      Destroy();
    }
  }

  /// <summary>
  /// Carries one subscriber's Connected delegate to the remote side. The remote side calls Invoke
  /// with a remote connection object, and the delegate receives the local service adapter as
  /// sender.
  /// </summary>
  public class ConnectedIToolConnectionServiceEventGeneratedRemoteObject : ContractBase, IDisposable
  {
    private IToolConnectionServiceGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private EventHandler<IToolConnection> _eventHandler;

    public ConnectedIToolConnectionServiceEventGeneratedRemoteObject(IToolConnectionServiceGeneratedAdapter wrappedObject, EventHandler<IToolConnection> eventHandler, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }

    public void Invoke(IToolConnectionGeneratedRemoteObject eventArgsRemoteObject)
    {
      // The remote event argument becomes a local IToolConnection before the delegate sees it.
      var eventArgsAdapter = (IToolConnection) IToolConnectionObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
      // After Dispose both fields are null, and this call does nothing.
      _eventHandler?.Invoke(_wrappedObject, eventArgsAdapter);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposing)
        return;

      _eventHandler = null;
      _wrappedObject = null;
      // Unregister withdraws this object as a sponsor of its remoting lease, so the lease is no
      // longer renewed on its behalf. A null lease, or an exception from Unregister, ends disposal
      // quietly.
      var lease = (ILease) GetLifetimeService();
      if (lease == null)
        return;
      try
      {
        lease.Unregister(this);
      }
      // ReSharper disable once EmptyGeneralCatchClause
      catch
      {
      }
    }
  }

  /// <summary>
  /// Same role as the Connected wrapper but for the Disconnected event, with identical invoke and
  /// dispose steps.
  /// </summary>
  public class DisconnectedIToolConnectionServiceEventGeneratedRemoteObject : ContractBase, IDisposable
  {
    private IToolConnectionServiceGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private EventHandler<IToolConnection> _eventHandler;

    public DisconnectedIToolConnectionServiceEventGeneratedRemoteObject(IToolConnectionServiceGeneratedAdapter wrappedObject, EventHandler<IToolConnection> eventHandler, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }

    public void Invoke(IToolConnectionGeneratedRemoteObject eventArgsRemoteObject)
    {
      var eventArgsAdapter = (IToolConnection) IToolConnectionObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
      _eventHandler?.Invoke(_wrappedObject, eventArgsAdapter);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposing)
        return;

      _eventHandler = null;
      _wrappedObject = null;
      var lease = (ILease) GetLifetimeService();
      if (lease == null)
        return;
      try
      {
        lease.Unregister(this);
      }
      // ReSharper disable once EmptyGeneralCatchClause
      catch
      {
      }
    }
  }

  /// <summary>
  /// Handler matches the EventHandler&lt;ParameterChangedEventArgs&gt; signature, so it can be
  /// attached to an IParameterSet event. It forwards each raised event to the wrapped
  /// ParameterChangedIParameterSetEventGeneratedRemoteObject.
  /// </summary>
  public class ParameterChangedIParameterSetEventGeneratedAdapter
  {
    private readonly ParameterChangedIParameterSetEventGeneratedRemoteObject _wrappedObject;
    private readonly ServiceTypeLibrary _serviceLibrary;
    private ContractHandle _handle;

    public ParameterChangedIParameterSetEventGeneratedAdapter(ParameterChangedIParameterSetEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _serviceLibrary = serviceLibrary;
      if (wrappedObject != null)
      {
        // The handle holds a lifetime token on the remote wrapper for as long as this adapter
        // lives.
        _handle = new ContractHandle(wrappedObject);
      }
    }

    public void Handler(object sender, ParameterChangedEventArgs args)
    {
      // The sender is not forwarded. Only the arguments cross, converted to their remote form
      // first. Handler requires a non-null wrapped object.
      var eventArgsGeneratedRemoteObject = (ParameterChangedEventArgsGeneratedRemoteObject) ParameterChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary);
      _wrappedObject.Invoke(eventArgsGeneratedRemoteObject);
    }
  }

  /// <summary>
  /// Forwards every IParameterSet member to an IParameterSetGeneratedRemoteObject and converts
  /// typed values with ServiceTypeLibrary in both directions. Its event and lifetime handling
  /// follow the same scheme as the tool-connection adapter.
  /// </summary>
  [SuppressMessage("ReSharper", "BadControlBracesIndent")]
  public class IParameterSetGeneratedAdapter : IParameterSet, IGeneratedTypesBase
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IParameterSetGeneratedRemoteObject _remoteObject;

    /// <summary>
    /// Maps each ParameterChanged delegate to its remote wrapper so remove can find it later.
    /// </summary>
    private Dictionary<EventHandler<ParameterChangedEventArgs>, ParameterChangedIParameterSetEventGeneratedRemoteObject> _ParameterChangedIParameterSetDictionary = new Dictionary<EventHandler<ParameterChangedEventArgs>, ParameterChangedIParameterSetEventGeneratedRemoteObject>();

    public IParameterSetGeneratedAdapter(IParameterSetGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
    }

    public IParameter AddParameter<T>(string name, T value, string template)
    {
      if (typeof(IParameter) == typeof(FrameworkElement))
      {
        return (IParameter) (object) Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>(
          (INativeHandleContract) _remoteObject.AddParameter_494463325<T>(name, _serviceLibrary.CreateRemoteObject<T>(value), template),
          FrameworkElementAdapters.ContractToViewAdapter);
      }

      // The value is converted by CreateRemoteObject<T> before the call, and
      // IParameterObjectCreator0 turns the returned object into a local IParameter.
      return (IParameter) IParameterObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddParameter_494463325<T>(name, _serviceLibrary.CreateRemoteObject<T>(value), template), _serviceLibrary);
    }

    public bool RemoveParameter(string name)
    {
      return _remoteObject.RemoveParameter_1683034393(name);
    }

    public IParameter GetParameter(string name)
    {
      // The result is always passed through IParameterObjectCreator0. What an unknown name yields
      // depends on the remote side and that helper.
      return (IParameter) IParameterObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetParameter_2006688575(name), _serviceLibrary);
    }

    public void SetValue<T>(string name, T value)
    {
      // CreateRemoteObject<T> converts the value before it crosses, and the same T is supplied to
      // the remote call.
      _remoteObject.SetValue_1313493714<T>(name, _serviceLibrary.CreateRemoteObject<T>(value));
    }

    public T GetValue<T>(string name)
    {
      // Only T exactly equal to FrameworkElement takes this branch, which treats the remote value
      // as an INativeHandleContract and maps it to a view through GlobalViewCache with
      // FrameworkElementAdapters.ContractToViewAdapter. For example,
      // GetValue<FrameworkElement>(name) comes here, while GetValue<Button>(name) and
      // GetValue<int>(name) both go to CreateAdapterObject<T>.
      if (typeof(T) == typeof(FrameworkElement))
      {
        return (T) (object) Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>((INativeHandleContract) _remoteObject.GetValue_760439364<T>(name),
          FrameworkElementAdapters.ContractToViewAdapter);
      }

      return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetValue_760439364<T>(name));
    }

    public string GetValueType(string name)
    {
      return _remoteObject.GetValueType_808504109(name);
    }

    public bool ContainsParameter(string name)
    {
      return _remoteObject.ContainsParameter_1889543285(name);
    }

    public event EventHandler<ParameterChangedEventArgs> ParameterChanged
    {
      add
      {
        // A null handler makes ContainsKey throw ArgumentNullException.
        if (_ParameterChangedIParameterSetDictionary.ContainsKey(value))
        {
          return;
        }
        // One remote wrapper per delegate. A duplicate add is ignored.
        var wrapper = new ParameterChangedIParameterSetEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _ParameterChangedIParameterSetDictionary.Add(value, wrapper);
        Env.SafeInvoke(() => _remoteObject.RegisterParameterChangedIParameterSetEvent(wrapper));
      }
      remove
      {
        _ParameterChangedIParameterSetDictionary.TryGetValue(value, out var wrapper);
        if (wrapper == null)
          return;

        // An unknown delegate was already ignored above. The remote unregister runs while the
        // wrapper still holds its delegate, and then the wrapper is disposed.
        Env.SafeInvoke(() => _remoteObject.UnregisterParameterChangedIParameterSetEvent(wrapper));
        _ParameterChangedIParameterSetDictionary.Remove(value);
        (wrapper as IDisposable)?.Dispose();
      }
    }

    public string Name
    {
      get
      {
        return _remoteObject.Name;
      }
    }

    public IEnumerable<IParameter> Parameters
    {
      get
      {
        // Returns a list view over the remote Parameters contract that converts each element to
        // and from IParameter.
        return CollectionAdapters.ToIList(
          _remoteObject.Parameters,
          @object => _serviceLibrary.CreateAdapterObject<IParameter>(@object),
          parameter => _serviceLibrary.CreateRemoteObject<IParameter>(parameter));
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
        // Same release-and-clear sequence as the tool-connection adapter's Destroy, and it is also
        // reached from the finalizer.
        _handle.Dispose();
      }
      catch (Exception e)
      {
      }

      _remoteObject = null;
    }

    ~IParameterSetGeneratedAdapter()
    {
      Destroy();
    }
  }

  /// <summary>
  /// Receives ParameterChanged calls from the remote side and raises the subscriber's delegate with
  /// the local IParameterSetGeneratedAdapter as sender.
  /// </summary>
  public class ParameterChangedIParameterSetEventGeneratedRemoteObject : ContractBase, IDisposable
  {
    private IParameterSetGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private EventHandler<ParameterChangedEventArgs> _eventHandler;

    public ParameterChangedIParameterSetEventGeneratedRemoteObject(IParameterSetGeneratedAdapter wrappedObject, EventHandler<ParameterChangedEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }

    public void Invoke(ParameterChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
    {
      var eventArgsAdapter = (ParameterChangedEventArgs) ParameterChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
      _eventHandler?.Invoke(_wrappedObject, eventArgsAdapter);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposing)
        return;

      _eventHandler = null;
      _wrappedObject = null;
      // Withdraws this object as a lease sponsor. A null lease, or an exception from Unregister,
      // still leaves disposal finished without error.
      var lease = (ILease) GetLifetimeService();
      if (lease == null)
        return;
      try
      {
        lease.Unregister(this);
      }
      // ReSharper disable once EmptyGeneralCatchClause
      catch
      {
      }
    }
  }
}
