/*
 * Tracks which engineering component is the I/O-Link master of the current component's main
 * engineering component, and publishes changes to it. Initialize caches that main engineering
 * component, subscribes to the component data manager's network connect and disconnect events,
 * registers a messenger request handler, and computes the first master from the in-connections on
 * the I/O-Link connector. Later events replace or clear the master through the IOLinkMaster
 * setter, which notifies only when the master's Id actually changes. ComponentDataManager must be
 * set before Initialize, while Messenger may stay null because every use of it is
 * null-conditional. DisposeManaged undoes the registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Logic.Helper;

namespace Zallevia.Plugin.IOLink.Logic;

/// <summary>
/// Provides methods to query the I/O-Link master of the io-link device.
/// </summary>
public class IOLinkMasterManager : ObservableBase, INeedMessenger, INeedComponentDataManager, IIOLinkMasterManager
{
    #region Private fields

    /// <summary>
    /// Each cached Guid below uses Guid.Empty to mean "not yet looked up", so its property retries
    /// the lookup on every access until it gets a non-empty value.
    /// </summary>
    private Guid _currentComponentId;

    private IEngineeringComponent _currentEngineeringComponent;

    private Guid _currentEngineeringComponentId;

    private Guid _ioLinkInConnectorId;

    private IEngineeringComponent _ioLinkMaster;

    #endregion

    #region Private properties

    /// <summary>
    /// Reads _currentEngineeringComponent, so it throws NullReferenceException if used before
    /// Initialize has assigned that field.
    /// </summary>
    private Guid CurrentEngineeringComponentId
    {
        get
        {
            if (_currentEngineeringComponentId == Guid.Empty)
            {
                _currentEngineeringComponentId = _currentEngineeringComponent.Id;
            }

            return _currentEngineeringComponentId;
        }
    }

    /// <summary>
    /// Prefers a generic connector of the wired I/O-Link type and falls back to the wireless type.
    /// SingleOrDefault throws if more than one connector of a type matches. If neither type
    /// matches, the property returns Guid.Empty and searches again next time.
    /// </summary>
    public Guid IoLinkInConnectorId
    {
        get
        {
            if (_ioLinkInConnectorId == Guid.Empty)
            {
                IConnector ioLinkConnector = _currentEngineeringComponent.Connectors
                    .GetConnectors(connectorNameRegex: null, role: ConnectorRole.GenericConnector,
                                      connectionType: ConnectionTypes.IoLinkWiredConnectionTypeId)
                    .SingleOrDefault();

                if (ioLinkConnector == null)
                {
                    ioLinkConnector = _currentEngineeringComponent.Connectors
                                                                  .GetConnectors(connectorNameRegex: null, role: ConnectorRole.GenericConnector,
                                                                                    connectionType: ConnectionTypes.IoLinkWirelessConnectionTypeId)
                                                                  .SingleOrDefault();
                }

                if (ioLinkConnector != null)
                {
                    _ioLinkInConnectorId = ioLinkConnector.Id;
                }
            }

            return _ioLinkInConnectorId;
        }
    }

    private Guid CurrentComponentId
    {
        get
        {
            if (_currentComponentId == Guid.Empty)
            {
                // Asks the component data manager for the component on first use; this needs
                // ComponentDataManager to be set.
                _currentComponentId = ComponentDataManager().Component.Id;
            }

            return _currentComponentId;
        }
    }

    #endregion

    /// <summary>
    /// gets the ioLinkMaster
    /// </summary>
    public IEngineeringComponent IOLinkMaster
    {
        get => _ioLinkMaster;
        private set
        {
            //check if there is an change
            if (_ioLinkMaster is null && value is null)
            {
                return;
            }
            // Compares by Id, so two distinct objects with the same Id count as no change. From
            // null to X, the left side is X.Id and the right side is null, so they differ and the
            // setter continues.
            if (value?.Id == _ioLinkMaster?.Id)
            {
                return;
            }

            // The previous value is kept so the change message can report both the old and the new
            // master.
            IEngineeringComponent oldValue = _ioLinkMaster;
            _ioLinkMaster = value;

            //notify change
            OnPropertyChanged(nameof(IOLinkMaster));

            //send the change message
            Messenger?.Send(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged,
                            this,
                            new DataChangedMessageArgs<IEngineeringComponent>(oldValue,
                                                                               _ioLinkMaster,
                                                                               LoggingLevel.Debug,
                                                                               $"IO-Link master changed. old: {oldValue?.Component?.Name}, new: {_ioLinkMaster?.Component?.Name}"));
        }
    }

    public Func<IComponentDataManager> ComponentDataManager { get; set; }

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Calls after the first successful one return at once.
    /// </summary>
    public void Initialize()
    {
        //check initialize
        if (IsInitialized)
        {
            return;
        }

        //get all needed objects
        IComponent currentComponent = ComponentDataManager().Component;
        // This must be assigned before UpdateIoLinkMaster, because the lazy Id properties read it.
        _currentEngineeringComponent = currentComponent.MainEngineeringComponent;

        //register all events
        ComponentDataManager().ComponentConnectedToNetwork += OnComponentConnectedToNetwork;
        ComponentDataManager().ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;

        //request messages
        Messenger?.RegisterRequest<IEngineeringComponent>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest,
                                                          OnIoLinkMasterRequest);

        //update the value
        UpdateIoLinkMaster();

        // Set only after every step has run; if an earlier step throws, a retry subscribes the
        // event handlers a second time.
        IsInitialized = true;
    }

    public IMessenger Messenger { get; set; }

    /// <summary>
    /// Any I/O-Link disconnection clears the master, without checking which components that
    /// connection joined.
    /// </summary>
    private void OnComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs e)
    {
        //properties is an ioLink connection -> otherwise return
        if (!e.Connection.IsIoLinkConnection())
        {
            return;
        }

        //set it to null
        IOLinkMaster = null;
    }

    private void OnComponentConnectedToNetwork(object sender, ComponentConnectedToNetworkArgs e)
    {
        IConnection connection = e.Connection;

        //properties is an ioLink connection -> otherwise return
        if (!connection.IsIoLinkConnection())
        {
            return;
        }

        // The end of the connection that is not the current main engineering component becomes the
        // master.
        if (connection.SourceEngineeringComponent.Id == _currentEngineeringComponent.Id)
        {
            IOLinkMaster = connection.TargetEngineeringComponent;

            return;
        }

        IOLinkMaster = connection.SourceEngineeringComponent;
    }

    private IEnumerable<IConnection> GetIOLinkInConnections()
    {
        // Queries in-connections at the endpoint built from the current component, its main
        // engineering component and the I/O-Link connector Ids.
        return ComponentDataManager()
           .GetInConnections(new EndpointRef(componentId: CurrentComponentId,
                                             engineeringComponentId: CurrentEngineeringComponentId,
                                             connectorId: IoLinkInConnectorId));
    }

    private void OnIoLinkMasterRequest(object sender, RequestMessageArgs<IEngineeringComponent> args)
    {
        // Answers with the current value, which is null while no master is known.
        args?.AnswerMethod?.Invoke(IOLinkMaster);
    }

    private void UpdateIoLinkMaster()
    {
        IOLinkMaster = GetIoLinkMaster();
    }

    private IEngineeringComponent GetIoLinkMaster()
    {
        // No connection gives a null master, and more than one connection makes SingleOrDefault
        // throw InvalidOperationException.
        IConnection connection = GetIOLinkInConnections().SingleOrDefault();

        if (connection is null)
        {
            return null;
        }

        // Uses the same rule as the connect handler: the master is whichever end is not the
        // current engineering component.
        return connection.SourceEngineeringComponent.Id == CurrentEngineeringComponentId
                   ? connection.TargetEngineeringComponent
                   : connection.SourceEngineeringComponent;
    }

    protected override void DisposeManaged()
    {
        base.DisposeManaged();

        //deregister all messages
        Messenger?.DeregisterRequest<IEngineeringComponent>(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest,
                                                            OnIoLinkMasterRequest);

        //deregister all events
        ComponentDataManager().ComponentConnectedToNetwork -= OnComponentConnectedToNetwork;
        ComponentDataManager().ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;

        // Clears the fields directly and not through the setter, so disposal sends no change
        // message. The cached Guids are left as they are.
        _currentEngineeringComponent = null;
        _ioLinkMaster = null;
    }
}
