/*
 * Tracks which engineering component in the AP network is the AP master and keeps that choice
 * current. Initialize reads every component reachable from the host component over AP connections.
 * It hooks network connect and disconnect events and each component's engineering-component list,
 * answers master requests through the messenger, and picks the first engineering component that
 * reports itself as AP master. Every later re-evaluation goes through UpdateApMasterComponent into
 * the private setter, which moves the gateway attribute between host connectors, raises
 * PropertyChanged and sends a changed message. ComponentManager must be set before Initialize, and
 * DisposeManaged undoes the registrations made there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using ConnectionTypes = Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    /// <summary>
    /// Provides access to information about the AP master component.
    /// </summary>
    public class ApMasterComponentManager : ObservableBase, IApMasterComponentManager, INeedComponentManager,
        INeedDeviceComponentConfigurationManager
    {
        /// <summary>
        /// Current master, or null when none was found; it is written only through the
        /// ApMasterEngineeringComponent setter so gateway marking and notifications stay in step
        /// with it.
        /// </summary>
        private IEngineeringComponent _apMasterEngineeringComponent;

        private bool _isInitialized;

        /// <inheritdoc/>
        public void Initialize()
        {
            // Repeated calls return here, so event handlers and the request handler are not
            // registered twice.
            if (_isInitialized)
            {
                return;
            }

            Guid id = this.ComponentManager.Value.ComponentDataService.Component.Id;

            RegisterComponentManagerEvents();

            // The list is materialized once so the same set of components is used both for handler
            // registration and for the initial master search.
            List<IComponent> componentsInSystem = this.ComponentManager.Value.GetNetworkComponents(id, ConnectionTypes.ApConnectionTypeId, true).ToList();
            // Registered before the first UpdateApMasterComponent, so a request answered in
            // between receives the still-null master.
            this.Messenger?.RegisterRequest<IEngineeringComponent>(MessageTypes.ApMasterEngineeringComponentRequest, OnApMasterEngineeringComponentRequest);

            RegisterEngineeringComponentsListChanged(componentsInSystem);

            // Engineering components are flattened in component order, so when several report as
            // master the first one in this order wins.
            List<IEngineeringComponent> apSystemEngineeringComponents = componentsInSystem.SelectMany(x => x.EngineeringComponents.Items).ToList();

            UpdateApMasterComponent(apSystemEngineeringComponents);

            // Set only after all registrations and the initial search have run.
            _isInitialized = true;
        }

        private void RegisterComponentManagerEvents()
        {
            this.ComponentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToSystem;
            this.ComponentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;
        }

        private void DeregisterComponentManagerEvents()
        {
            this.ComponentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToSystem;
            this.ComponentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;
        }

        private void RegisterEngineeringComponentsListChanged(IEnumerable<IComponent> componentsToRegister)
        {
            foreach (IComponent component in componentsToRegister)
            {
                RegisterEngineeringComponentsChanged(component);
            }
        }

        private void DeregisterEngineeringComponentsListChanged(IEnumerable<IComponent> componentsToDeregister)
        {
            foreach (IComponent component in componentsToDeregister)
            {
                DeregisterEngineeringComponentsChanged(component);
            }
        }

        private void RegisterEngineeringComponentsChanged(IComponent component)
        {
            // Removing before adding keeps a component that is registered again from getting the
            // handler attached a second time.
            EventHelper.RemoveHandler(component.EngineeringComponents.Changed, OnEngineeringComponentsChanged);
            EventHelper.AddHandler(component.EngineeringComponents.Changed, OnEngineeringComponentsChanged);
        }

        private void DeregisterEngineeringComponentsChanged(IComponent component)
        {
            EventHelper.RemoveHandler(component.EngineeringComponents.Changed, OnEngineeringComponentsChanged);
        }

        /// <summary>
        /// The event args are ignored; the whole AP network is queried again because a change in
        /// any one list can add or remove the master.
        /// </summary>
        private void OnEngineeringComponentsChanged(object sender, ItemListEventArgs<IEngineeringComponent> e)
        {
            Guid id = this.ComponentManager.Value.ComponentDataService.Component.Id;

            IEnumerable<IEngineeringComponent> componentsInSystem = this.ComponentManager.Value.GetNetworkComponents(id, ConnectionTypes.ApConnectionTypeId, true).SelectMany(x => x.EngineeringComponents.Items);
            UpdateApMasterComponent(componentsInSystem);
        }

        /// <inheritdoc/>
        public bool IsCurrentInstanceApMaster => (ApMasterEngineeringComponent != null) && (ApMasterEngineeringComponent.Component.Id == this.ComponentManager.Value.ComponentDataService.Component.Id);

        /// <inheritdoc/>
        public IEngineeringComponent ApMasterEngineeringComponent
        {
            // Returns the backing field as is; may be null when no master is present.
            get { return _apMasterEngineeringComponent; }

            private set
            {
                if ((_apMasterEngineeringComponent == null) && (value == null))
                {
                    return;
                }

                // Comparison is by Id, not by reference, so a different instance with the same Id
                // is treated as unchanged and raises no notification; a null on one side only
                // yields different values and falls through.
                if ((value?.Id == _apMasterEngineeringComponent?.Id))
                {
                    return;
                }

                IEngineeringComponent oldValue = _apMasterEngineeringComponent;
                IComponent hostComponent = this.ComponentManager.Value.ComponentDataService.Component;
                // The gateway attribute is removed from the old master only when it belongs to the
                // host component; connectors of other components are never touched here.
                if (oldValue != null)
                {
                    if (oldValue.Component?.Id == hostComponent.Id)
                    {
                        MarkGatewayConnector(oldValue, false);
                    }
                }

                // The field is assigned before the new master is marked and before notifying, so
                // listeners see the final attribute state.
                _apMasterEngineeringComponent = value;

                if (_apMasterEngineeringComponent != null && _apMasterEngineeringComponent.Component.Id == hostComponent.Id)
                {
                    MarkGatewayConnector(_apMasterEngineeringComponent, true);
                }

                OnPropertyChanged();
                // The message carries both the old and the new master so receivers can react to
                // the transition; either may be null.
                this.Messenger?.Send(
                    MessageTypes.ApMasterEngineeringComponentChanged,
                    sender: this,
                    new DataChangedMessageArgs<IEngineeringComponent>(oldValue, _apMasterEngineeringComponent, logMessage: $"{nameof(ApMasterComponentManager)} notifies of changed AP master engineering component: {_apMasterEngineeringComponent?.Name}", logLevel: LoggingLevel.Debug));
            }
        }

        /// <summary>
        /// Prefers the AP-in connector; if there is none, falls back to the first AP-out connector,
        /// and returns null when neither exists.
        /// </summary>
        private static IConnector GetGatewayConnector(IEngineeringComponent engineeringComponent)
        {
            IConnector apInConnector = engineeringComponent.GetApInConnector();
            if (apInConnector != null)
            {
                return apInConnector;
            }

            IConnector firstApOutConnector = engineeringComponent.GetApOutConnectors().FirstOrDefault();

            return firstApOutConnector;
        }

        /// <summary>
        /// Marks ap gateway connector if available.
        /// </summary>
        /// <param name="master">Engineering component</param>
        /// <param name="markAsGateway">If true adds <see cref="ConnectorAttributes.Gateway"/> attribute, else remove this attribute.</param>
        private static void MarkGatewayConnector(IEngineeringComponent master, bool markAsGateway)
        {
            // A null master, as when the master is being cleared, is a no-op.
            if (master == null)
            {
                return;
            }

            IConnector connector = GetGatewayConnector(master);
            // A master without any AP connector is left unmarked.
            if (connector != null)
            {
                MarkAsGatewayConnector(connector, markAsGateway);
            }
        }

        /// <summary>
        /// Marks or unmarks connector as AP gateway.
        /// </summary>
        /// <param name="connector">Connector</param>
        /// <param name="markAsGateway">If true adds <see cref="ConnectorAttributes.Gateway"/> attribute, else remove this attribute.</param>
        private static void MarkAsGatewayConnector(IConnector connector, bool markAsGateway)
        {
            if (markAsGateway)
            {
                // Bitwise flag update: only the Gateway bit changes, other attribute bits are
                // kept; for Attributes = Gateway | X, clearing leaves X.
                connector.Attributes |= ConnectorAttributes.Gateway;
            }
            else
            {
                connector.Attributes &= ~ConnectorAttributes.Gateway;
            }
        }

        private void OnApMasterEngineeringComponentRequest(object sender, RequestMessageArgs<IEngineeringComponent> args)
        {
            // Answers with the current value, which may be null; a request without an answer
            // method is ignored.
            args?.AnswerMethod?.Invoke(ApMasterEngineeringComponent);
        }

        /// <summary>
        /// Stops at the first engineering component that reports itself as AP master; returns false
        /// when none matches or when the match has no Component.
        /// </summary>
        private bool TryGetApSystemMasterComponent(IEnumerable<IEngineeringComponent> apSystemEngineeringComponents, out IComponent apMasterComponent, out IEngineeringComponent apMasterEngineeringComponent)
        {
            apMasterComponent = null;
            apMasterEngineeringComponent = null;
            foreach (IEngineeringComponent component in apSystemEngineeringComponents)
            {
                if (component.IsApMasterComponent())
                {
                    apMasterEngineeringComponent = component;
                    apMasterComponent = component.Component;
                    break;
                }
            }

            return apMasterComponent != null && apMasterEngineeringComponent != null;
        }

        private void UpdateApMasterComponent(IEnumerable<IEngineeringComponent> apSystemEngineeringComponents)
        {
            // No master found clears the current master, which also removes the gateway mark from
            // a host connector.
            if (!TryGetApSystemMasterComponent(apSystemEngineeringComponents, out IComponent _, out IEngineeringComponent apMasterEngineeringComponent))
            {
                ApMasterEngineeringComponent = null;
                return;
            }

            ApMasterEngineeringComponent = apMasterEngineeringComponent;
        }

        private void OnComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs componentDisconnectedFromNetworkArgs)
        {
            // Only connections whose source and target are both AP connections are handled; any
            // other connection returns here.
            if (componentDisconnectedFromNetworkArgs.Connection.SourceConnector.ConnectionType != ConnectionTypes.ApConnectionTypeId ||
                componentDisconnectedFromNetworkArgs.Connection.TargetConnector.ConnectionType != ConnectionTypes.ApConnectionTypeId)
            {
                return;
            }

            // The master is searched in the engineering components carried by the event, and only
            // afterwards are list handlers removed from the disconnected components.
            UpdateApMasterComponent(componentDisconnectedFromNetworkArgs.Components.Values.SelectMany(x => x));

            DeregisterEngineeringComponentsListChanged(componentDisconnectedFromNetworkArgs.DisconnectedComponents.Keys);
        }

        private void OnComponentConnectedToSystem(object sender, ComponentConnectedToNetworkArgs componentConnectedToNetworkArgs)
        {
            if (componentConnectedToNetworkArgs.Connection.SourceConnector.ConnectionType != ConnectionTypes.ApConnectionTypeId ||
                componentConnectedToNetworkArgs.Connection.TargetConnector.ConnectionType != ConnectionTypes.ApConnectionTypeId)
            {
                return;
            }

            // The master is searched in the components reported by the event before handlers are
            // attached to the newly connected ones.
            UpdateApMasterComponent(componentConnectedToNetworkArgs.Components.SelectMany(x => x.EngineeringComponents.Items));

            RegisterEngineeringComponentsListChanged(componentConnectedToNetworkArgs.ConnectedComponents);
        }

        /// <summary>
        /// Releases the managed resources used by the <see cref="ApMasterComponentManager" />.
        /// </summary>
        protected override void DisposeManaged()
        {
            // Base cleanup runs first, then this class releases its own registrations.
            base.DisposeManaged();

            // The request handler is deregistered with the same message type and delegate used in
            // Initialize. Handlers on engineering component lists are removed for the components
            // currently in the AP network.
            this.Messenger?.DeregisterRequest<IEngineeringComponent>(MessageTypes.ApMasterEngineeringComponentRequest, OnApMasterEngineeringComponentRequest);
            // Uses the same handler delegates that RegisterComponentManagerEvents added.
            DeregisterComponentManagerEvents();

            // The network is queried again at dispose time; components that already left were
            // deregistered in OnComponentDisconnectedFromNetwork.
            Guid id = this.ComponentManager.Value.ComponentDataService.Component.Id;
            DeregisterEngineeringComponentsListChanged(this.ComponentManager.Value.GetNetworkComponents(id, ConnectionTypes.ApConnectionTypeId, true));
        }

        /// <inheritdoc />
        public IMessenger Messenger { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
    }
}
