/*
 * Keeps the connectors in step with the online connection state and with the AP master role.
 * Initialize asks for the current connection state through a messenger request and enables the
 * host component's connectors only while disconnected. It then subscribes to connection state and
 * operating mode messages and to device add and remove events, and finally adds open tool actions.
 * Those actions, online search and device configuration, go onto the non-backplane AP connectors
 * of each non-master device, but only for plugin types AP_I and AP_A and only when this instance
 * is AP master. The id list records which components already have them, so each is added once and
 * removed only where it was added. PluginTypeManager, DeviceComponentConfigurationManager and
 * ApMasterComponentManager must be set before Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Connection.Contract.DeviceConnection;
using ConnectionTypes = Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    /// <summary>
    /// Manages the enabled state and the open tool actions of the connectors.
    /// </summary>
    public class ConnectorManager : DisposableBase, INeedPluginTypeManager, INeedDeviceComponentConfigurationManager, INeedApMasterComponentManager, INeedOperatingModeManager
    {
        /// <summary>
        /// Required: the constructor throws for null. The messenger, by contrast, may be null and
        /// every use of it is null-conditional.
        /// </summary>
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IMessenger> _messenger;

        private bool _isInitialized;

        /// <summary>
        /// Ids of engineering components whose connectors currently carry the open tool actions;
        /// this list prevents adding them twice and limits removal to components that were changed.
        /// </summary>
        private readonly List<Guid> _engineeringComponentsIdsOfAlreadyManagedConnectorActions = new List<Guid>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorManager" /> class.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="componentManager">The component manager.</param>
        public ConnectorManager(ILazyRequest<IMessenger> messenger, ILazyRequest<IComponentManager> componentManager)
        {
            _messenger = messenger;
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
        }

        /// <summary>
        /// Initializes the connector manager.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool Initialize()
        {
            if (_isInitialized)
            {
                return true;
            }

            // Disconnected is the default, so when no messenger is present or no answer arrives
            // before the next line, all connectors end up enabled.
            ConnectionState2 currentState = ConnectionState2.Disconnected;
            _messenger?.Value?.SendRequest(MessageTypes.ConnectionStateRequest, sender: this, new RequestMessageArgs<ConnectionState2>(s => currentState = s));
            SetConnectorEnabledState(currentState);

            // Subscriptions are made after the initial state is applied, so later changes override
            // it.
            _messenger?.Value?.Register<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
            DeviceComponentConfigurationManager.Value.DeviceAdded += DeviceAdded;
            DeviceComponentConfigurationManager.Value.DeviceRemoved += DeviceRemoved;
            _messenger?.Value?.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            // Runs last so the actions are added once the device add handler is in place.
            ManageApConnectorOpenToolActions();
            _isInitialized = true;

            return true;
        }

        /// <summary>
        /// On the master instance the actions are kept; on any other instance they are removed
        /// regardless of the new mode.
        /// </summary>
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            if (ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }

            SetApConnectorOpenToolActions(false);
            // Clearing also drops ids whose components are no longer in the device mapping and so
            // were not reached by the removal loop.
            _engineeringComponentsIdsOfAlreadyManagedConnectorActions.Clear();
        }

        private void DeviceAdded(IEngineeringComponent engComp, IApDevice device)
        {
            // Adding is idempotent per component because ids already listed are skipped.
            ManageApConnectorOpenToolActions();
        }

        private void DeviceRemoved(IEngineeringComponent engComp, IApDevice device)
        {
            // Only the id is forgotten; the removed component's connector actions are not changed.
            _engineeringComponentsIdsOfAlreadyManagedConnectorActions.Remove(engComp.Id);
        }

        private void SetApConnectorOpenToolActions(bool setToOpenTool)
        {
            foreach (KeyValuePair<IEngineeringComponent, IApDevice> deviceComponent in DeviceComponentConfigurationManager.Value.DeviceComponentMapping)
            {
                // AP master devices never get open tool actions.
                if (deviceComponent.Value.IsApMasterDeviceType)
                {
                    continue;
                }

                IEngineeringComponent engineeringComponent = deviceComponent.Key;
                Guid id = engineeringComponent.Id;
                // Skips components in the wrong state for the operation: adding skips ids already
                // listed, and removing skips ids never listed.
                if (setToOpenTool && _engineeringComponentsIdsOfAlreadyManagedConnectorActions.Contains(id))
                {
                    continue;
                }

                if (!setToOpenTool && !_engineeringComponentsIdsOfAlreadyManagedConnectorActions.Contains(id))
                {
                    continue;
                }

                IEnumerable<IConnector> expectedConnectors = engineeringComponent.Connectors.GetConnectors(null, null, ConnectionTypes.ApConnectionTypeId).Where(x => !x.IsBackplaneConnector());
                foreach (IConnector connector in expectedConnectors)
                {
                    // Actions is read into a local copy, updated with bitwise flag operations that
                    // keep all other action bits, and written back once.
                    ConnectorActions connectorActions = connector.Actions;
                    if (setToOpenTool)
                    {
                        connectorActions |= ConnectorActions.OpenDevicesOnlineSearch;
                        connectorActions |= ConnectorActions.OpenDeviceConfiguration;
                    }
                    else
                    {
                        connectorActions &= ~ConnectorActions.OpenDevicesOnlineSearch;
                        connectorActions &= ~ConnectorActions.OpenDeviceConfiguration;
                    }

                    connector.Actions = connectorActions;
                }

                // The id list is updated only after the component's connectors were changed.
                if (setToOpenTool)
                {
                    _engineeringComponentsIdsOfAlreadyManagedConnectorActions.Add(id);
                }
                else
                {
                    _engineeringComponentsIdsOfAlreadyManagedConnectorActions.Remove(id);
                }
            }
        }

        private void ManageApConnectorOpenToolActions()
        {
            // Any plugin type other than AP_I and AP_A leaves the actions untouched.
            if (this.PluginTypeManager.Value.Type != ApPluginType.AP_I && this.PluginTypeManager.Value.Type != ApPluginType.AP_A)
            {
                return;
            }

            // Only the AP master instance adds the actions.
            if (!ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }

            SetApConnectorOpenToolActions(true);
        }

        private void SetConnectorEnabledState(ConnectionState2 currentState)
        {
            IComponent thisComponentData = _componentManager.Value.ComponentDataService.Component;

            // Connectors are enabled only in the Disconnected state; any other state disables them
            // with a localized reason.
            bool enableState = currentState == ConnectionState2.Disconnected;

            // Enable or disable all connectors of this component.
            string description = enableState ? null : LocalizedTexts.CPX_AP_ConnectorDisabled_ApSystemIsOnline;
            foreach (IConnector connector in thisComponentData.GetConnectors(role: null, connectionType: null))
            {
                connector.SetEnabled(enableState, false, description);
            }
        }

        private void OnConnectionStateChanged(object sender, DataMessageArgs<ConnectionState2> args)
        {
            // The new state from the message is applied to every connector of the host component.
            SetConnectorEnabledState(args.Data);
        }

        /// <summary>
        /// Releases the managed resources used by the <see cref="ConnectorManager" />.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Deregistration uses the same message types and delegates as the registrations in
            // Initialize.
            _messenger?.Value?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
            _messenger?.Value?.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            DeviceComponentConfigurationManager.Value.DeviceAdded -= DeviceAdded;
            DeviceComponentConfigurationManager.Value.DeviceRemoved -= DeviceRemoved;
        }

        /// <inheritdoc />
        public ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }
    }
}
