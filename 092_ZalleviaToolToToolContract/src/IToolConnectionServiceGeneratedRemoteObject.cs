/*
 * Exposes a local IToolConnectionService across an add-in boundary as a ContractBase object, and
 * the tool-connection adapter calls its methods. Each call goes straight to the wrapped service.
 * Connectors and connections are converted to remote form through IToolConnectorObjectCreator0 or
 * ServiceTypeLibrary, and lists are copied before being wrapped. For events, each wrapper received
 * from the adapter is paired with a handler object whose Handler is subscribed to the real event.
 * The pairing is kept so unregistering can detach that same handler. When the last lifetime token
 * is revoked, the object withdraws from its remoting lease.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ToolToTool.Contract
{
  public class IToolConnectionServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IToolConnectionService _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;

    /// <summary>
    /// Keyed by the wrapper object received from the adapter. The stored handler object is what was
    /// subscribed, so detaching must go through it.
    /// </summary>
    private readonly Dictionary<ConnectedIToolConnectionServiceEventGeneratedRemoteObject, ConnectedIToolConnectionServiceEventGeneratedAdapter> _ConnectedIToolConnectionServiceDictionary = new Dictionary<ConnectedIToolConnectionServiceEventGeneratedRemoteObject, ConnectedIToolConnectionServiceEventGeneratedAdapter>();
    private readonly Dictionary<DisconnectedIToolConnectionServiceEventGeneratedRemoteObject, DisconnectedIToolConnectionServiceEventGeneratedAdapter> _DisconnectedIToolConnectionServiceDictionary = new Dictionary<DisconnectedIToolConnectionServiceEventGeneratedRemoteObject, DisconnectedIToolConnectionServiceEventGeneratedAdapter>();

    public IToolConnectionServiceGeneratedRemoteObject(IToolConnectionService baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    public object AddConnector_1319041466(Guid connectorId, string name, ConnectorRole role, Guid connectionType, int maxConnections, ConnectorActions actions)
    {
      // The result crosses as an untyped object, and the adapter converts it back into an
      // IToolConnector.
      return IToolConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddConnector(connectorId, name, role, connectionType, maxConnections, actions), _serviceLibrary);
    }

    public IListContract<object> GetConnectedConnectors_1343535906(Guid connectorId)
    {
      // ToList copies the connectors at call time, and that copy is what gets wrapped, so later
      // changes in the service do not show up in the returned list.
      return CollectionAdapters.ToIListContract(
        _baseObject.GetConnectedConnectors(connectorId).ToList(),
        realValue => _serviceLibrary.CreateRemoteObject<IToolConnector>(realValue),
        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IToolConnector>(generatedRemoteObject));
    }

    public bool RemoveConnector_1161767960(Guid connectorId)
    {
      return _baseObject.RemoveConnector(connectorId);
    }

    public bool SetToolTip_36970683(Guid connectorId, string toolTip, bool persist)
    {
      return _baseObject.SetToolTip(connectorId, toolTip, persist);
    }

    public bool SetConnectionToolTip_1643293359(Guid connectionId, string toolTip, bool persist)
    {
      return _baseObject.SetConnectionToolTip(connectionId, toolTip, persist);
    }

    public bool SetVisible_763009792(Guid connectorId, bool visible, bool persist)
    {
      return _baseObject.SetVisible(connectorId, visible, persist);
    }

    public bool SetEnabled_954130495(Guid connectorId, bool enabled, string reason, bool persist)
    {
      return _baseObject.SetEnabled(connectorId, enabled, reason, persist);
    }

    public bool SetMaxConnections_839863881(Guid connectorId, int maxConnections)
    {
      return _baseObject.SetMaxConnections(connectorId, maxConnections);
    }

    public void SetConnectorActions_160632850(Guid connectorId, ConnectorActions actions)
    {
      _baseObject.SetConnectorActions(connectorId, actions);
    }

    public void RegisterConnectedIToolConnectionServiceEvent(ConnectedIToolConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      var handler = new ConnectedIToolConnectionServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      // Dictionary.Add throws ArgumentException if the same wrapper is registered twice. The
      // adapter creates a new wrapper for each accepted delegate, so that does not happen through
      // it.
      _ConnectedIToolConnectionServiceDictionary.Add(eventGeneratedRemoteObject, handler);
      _baseObject.Connected += handler.Handler;
    }

    public void UnregisterConnectedIToolConnectionServiceEvent(ConnectedIToolConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      // An unknown wrapper is ignored. The method-group delegate on the same handler object
      // compares equal to the one added, so -= detaches it.
      _ConnectedIToolConnectionServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out var handler);
      if (handler == null)
        return;

      _baseObject.Connected -= handler.Handler;
      _ConnectedIToolConnectionServiceDictionary.Remove(eventGeneratedRemoteObject);
    }

    public void RegisterDisconnectedIToolConnectionServiceEvent(DisconnectedIToolConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      var handler = new DisconnectedIToolConnectionServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      _DisconnectedIToolConnectionServiceDictionary.Add(eventGeneratedRemoteObject, handler);
      _baseObject.Disconnected += handler.Handler;
    }

    public void UnregisterDisconnectedIToolConnectionServiceEvent(DisconnectedIToolConnectionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      // Same lookup-then-detach as for Connected, using the Disconnected mapping.
      _DisconnectedIToolConnectionServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out var handler);
      if (handler == null)
        return;

      _baseObject.Disconnected -= handler.Handler;
      _DisconnectedIToolConnectionServiceDictionary.Remove(eventGeneratedRemoteObject);
    }

    public IListContract<object> Connectors
    {
      get
      {
        // Like GetConnectedConnectors, each read copies the current Connectors into a new list
        // contract.
        return CollectionAdapters.ToIListContract(
          _baseObject.Connectors.ToList(),
          realValue => _serviceLibrary.CreateRemoteObject<IToolConnector>(realValue),
          generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IToolConnector>(generatedRemoteObject));
      }
    }

    public IListContract<object> Connections
    {
      get
      {
        return CollectionAdapters.ToIListContract(
          _baseObject.Connections.ToList(),
          realValue => _serviceLibrary.CreateRemoteObject<IToolConnection>(realValue),
          generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IToolConnection>(generatedRemoteObject));
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      // Returns false only when this object was built without a base service.
      return _baseObject != null;
    }

    /// <summary>
    /// ContractBase calls this when its last lifetime token is revoked. Withdrawing as sponsor
    /// stops the lease from being renewed for this object. A null lease skips the remaining steps,
    /// and an exception from Unregister is ignored so the next step still runs.
    /// </summary>
    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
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

      // Looks up a non-public instance method named Cancel on the lease's runtime type and calls
      // it with no arguments. If no such method exists, nothing more happens.
      var methodInfo = 
        lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
      methodInfo?.Invoke(lease, null);
    }
  }
}
