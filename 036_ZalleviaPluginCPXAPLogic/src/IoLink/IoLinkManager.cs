/*
 * Keeps one IoLinkMasterData for each configured device whose product data lists an IO-Link
 * connector. Each entry tracks the slaves wired to that master and writes their technical
 * addresses. Initialize fills the dictionary from the current device-to-component mapping and
 * subscribes to device add and remove events, which create or dispose the matching entry. Network
 * connect and disconnect events are subscribed only while at least one master is tracked. They add
 * or remove a slave on the master that forms one end of the connection. Each entry reads the
 * component graph back through the GetIolOutConnections callback.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.IoLink
{
    public class IoLinkManager : ObservableBase, INeedComponentManager, INeedDeviceComponentConfigurationManager, INeedDeviceManager, INeedEngineeringProductDataProvider
    {
        /// <summary>
        /// Keyed by master device, and only devices that passed IsIoLinkMasterDevice get an entry.
        /// It is created in Initialize, so every handler below relies on Initialize having run.
        /// </summary>
        private Dictionary<IApDevice, IoLinkMasterData> _ioLinkMasterToIoLinkSlavesMapping;
        private bool _isInitialized;
        /// <summary>
        /// True while the network handlers are attached. UpdateEventRegistration compares against
        /// it so the handlers are never attached twice or detached when not attached.
        /// </summary>
        private bool _needsToObserveIoLinkRelevantNetworkChanges;
        private IComponentGraph2 _componentGraph2;

        public IMessenger Messenger { get; set; }
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        public ILazyRequest<IDeviceManager> DeviceManager { get; set; }
        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

        /// <summary>
        /// Resolved on first use and then cached. The cast requires the service's graph to
        /// implement IComponentGraph2, otherwise first access throws InvalidCastException.
        /// </summary>
        private IComponentGraph2 ComponentGraph2
        {
            get
            {
                if (_componentGraph2 == null)
                {
                    _componentGraph2 = (IComponentGraph2)ComponentManager.Value.ComponentDataService.ComponentGraph;
                }
                return _componentGraph2;
            }
        }

        /// <summary>
        /// A second call returns at once, because _isInitialized is set only after the mapping and
        /// all subscriptions are done.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            _ioLinkMasterToIoLinkSlavesMapping = new Dictionary<IApDevice, IoLinkMasterData>();

            DeviceComponentConfigurationManager.Value.DeviceAdded += OnDeviceCompAdded;
            DeviceComponentConfigurationManager.Value.DeviceRemoved += OnDeviceCompRemoved;

            // initialization is needed here
            foreach (KeyValuePair<IEngineeringComponent, IApDevice> keyValuePair in DeviceComponentConfigurationManager.Value.DeviceComponentMapping)
            {
                IApDevice device = keyValuePair.Value;
                if (!IsIoLinkMasterDevice(device))
                {
                    continue;
                }

                IEngineeringComponent engCompIolMaster = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(device);
                _ioLinkMasterToIoLinkSlavesMapping.Add(device, CreateIoLinkMasterToIoLinkSlavesMapping(engCompIolMaster, device));
            }

            // The network handlers are attached directly here, so the flag must record that for
            // UpdateEventRegistration's later comparisons to hold.
            _needsToObserveIoLinkRelevantNetworkChanges = _ioLinkMasterToIoLinkSlavesMapping.Any();
            if (_needsToObserveIoLinkRelevantNetworkChanges)
            {
                ComponentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToNetwork;
                ComponentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;
            }

            _isInitialized = true;
        }

        /// <summary>
        /// Disposing the entry detaches it from the device's PropertyChanged event and strips the
        /// address from its slaves before the entry is dropped. An untracked device only reaches
        /// the registration check.
        /// </summary>
        private void OnDeviceCompRemoved(IEngineeringComponent engComp, IApDevice device)
        {
            if (_ioLinkMasterToIoLinkSlavesMapping.TryGetValue(device, out var ioLinkMasterToIoLinkSlavesMapping))
            {
                ioLinkMasterToIoLinkSlavesMapping.Dispose();
                _ioLinkMasterToIoLinkSlavesMapping.Remove(device);
            }

            UpdateEventRegistration();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if a device that is still tracked is reported
        /// again.
        /// </summary>
        private void OnDeviceCompAdded(IEngineeringComponent engComp, IApDevice device)
        {
            if (!IsIoLinkMasterDevice(device))
            {
                return;
            }

            IoLinkMasterData ioLinkMasterToIoLinkSlavesMapping = CreateIoLinkMasterToIoLinkSlavesMapping(engComp, device);
            _ioLinkMasterToIoLinkSlavesMapping.Add(device, ioLinkMasterToIoLinkSlavesMapping);

            UpdateEventRegistration();
        }

        /// <summary>
        /// Attaches the network handlers when the dictionary turns non-empty and detaches them when
        /// it turns empty. For example, removing the last master detaches both, and adding a master
        /// later attaches them again.
        /// </summary>
        private void UpdateEventRegistration()
        {
            bool needsEvents = _ioLinkMasterToIoLinkSlavesMapping.Any();

            if (needsEvents == _needsToObserveIoLinkRelevantNetworkChanges)
            {
                return;
            }

            _needsToObserveIoLinkRelevantNetworkChanges = needsEvents;

            if (_needsToObserveIoLinkRelevantNetworkChanges)
            {
                ComponentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToNetwork;
                ComponentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;
            }
            else
            {
                ComponentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToNetwork;
                ComponentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DeviceComponentConfigurationManager.Value.DeviceAdded -= OnDeviceCompAdded;
            DeviceComponentConfigurationManager.Value.DeviceRemoved -= OnDeviceCompRemoved;
            ComponentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToNetwork;
            ComponentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;
        }

        /// <summary>
        /// The new entry's constructor calls GetIolOutConnections immediately to discover slaves
        /// that are already connected.
        /// </summary>
        private IoLinkMasterData CreateIoLinkMasterToIoLinkSlavesMapping(IEngineeringComponent ioLinkMasterEngComp, IApDevice ioLinkMasterDevice)
        {
            return new IoLinkMasterData(ioLinkMasterDevice, ioLinkMasterEngComp, GetIolOutConnections);
        }

        /// <summary>
        /// For each IO-Link connector of the master, queries the endpoint built from the component
        /// id, the engineering component id and the connector id. It keeps only the first
        /// out-connection, so at most one connection is reported per port, and connectors without
        /// one are skipped. The iterator is lazy, so the graph is read only when the caller
        /// enumerates.
        /// </summary>
        private IEnumerable<IConnection> GetIolOutConnections(IoLinkMasterData ioLinkMaster)
        {
            foreach (Guid ioLinkConnector in ioLinkMaster.IoLinkConnectors)
            {
                IConnection iolOutConnection = ComponentGraph2.GetOutConnections(new EndpointRef(ioLinkMaster.IoLinkMasterCompId, ioLinkMaster.IoLinkMasterEngCompId, ioLinkConnector)).FirstOrDefault();
                if (iolOutConnection != null)
                {
                    yield return iolOutConnection;
                }
            }
        }

        /// <summary>
        /// Decided from the product data for the order code, not from the configured component. Any
        /// wired or wireless IO-Link connector makes the device a master.
        /// </summary>
        private bool IsIoLinkMasterDevice(IApDevice device)
        {
            return EngineeringProductDataProvider.Value.GetConnectorData(device.OrderCode).Any(x => x.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId || x.ConnectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId);
        }

        private void OnComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs componentDisconnectedFromNetworkArgs)
        {
            IConnection connection = componentDisconnectedFromNetworkArgs.Connection;

            // Both connectors must have the wired IO-Link type, so both network handlers ignore
            // wireless and mixed connections.
            if (connection.SourceConnector.ConnectionType != ConnectionTypes.IoLinkWiredConnectionTypeId || connection.TargetConnector.ConnectionType != ConnectionTypes.IoLinkWiredConnectionTypeId)
            {
                return;
            }

            // First picks the tracked master that is either endpoint and throws
            // InvalidOperationException if none is. Removal is keyed by the disconnected
            // component's id, which is matched against each slave's component id.
            _ioLinkMasterToIoLinkSlavesMapping.First(x =>
            {
                Guid engCompId = x.Value.IoLinkMasterEngCompId;
                return engCompId == connection.SourceEngineeringComponent.Id || engCompId == connection.TargetEngineeringComponent.Id;
            }).Value.RemoveIoLinkSlave(componentDisconnectedFromNetworkArgs.DisconnectedComponent.Id);
        }

        private void OnComponentConnectedToNetwork(object sender, ComponentConnectedToNetworkArgs componentConnectedToNetworkArgs)
        {
            IConnection connection = componentConnectedToNetworkArgs.Connection;
            if (connection.SourceConnector.ConnectionType != ConnectionTypes.IoLinkWiredConnectionTypeId || connection.TargetConnector.ConnectionType != ConnectionTypes.IoLinkWiredConnectionTypeId)
            {
                return;
            }

            // These are filled inside the predicate as a side effect. The endpoint that belongs to
            // the master decides which connector gives the port and which component is the slave.
            IEngineeringComponent connectedIoLinkSlaveEngineeringComponent = null;
            IConnector iolSlaveConnector = null;
            IConnector iolMasterConnector = null;

            _ioLinkMasterToIoLinkSlavesMapping.First(x =>
            {
                Guid engCompId = x.Value.IoLinkMasterEngCompId;

                if (engCompId == connection.SourceEngineeringComponent.Id)
                {
                    connectedIoLinkSlaveEngineeringComponent = connection.TargetEngineeringComponent;
                    iolSlaveConnector = connection.TargetConnector;
                    iolMasterConnector = connection.SourceConnector;
                }
                else if (engCompId == connection.TargetEngineeringComponent.Id)
                {
                    connectedIoLinkSlaveEngineeringComponent = connection.SourceEngineeringComponent;
                    iolSlaveConnector = connection.SourceConnector;
                    iolMasterConnector = connection.TargetConnector;
                }

                // Non-matching masters leave the locals null, so First stops at the first master
                // that is an endpoint. Example: if the master is the target, the source component
                // becomes the slave and the target connector's id gives the port.
                return connectedIoLinkSlaveEngineeringComponent != null;
            }).Value.AddIoLinkSlave(iolMasterConnector.Id, connectedIoLinkSlaveEngineeringComponent, iolSlaveConnector);
        }
    }
}
