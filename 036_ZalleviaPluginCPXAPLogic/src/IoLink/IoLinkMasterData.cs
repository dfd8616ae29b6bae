/*
 * Holds one IO-Link master's device and engineering component together with the slaves connected
 * to its IO-Link ports. It keeps each slave's technical address in step with the master's AP
 * address. The constructor discovers existing slaves through a callback that returns the master's
 * out-connections, derives each port from the master connector's position and writes the addresses
 * at once. Later changes arrive through AddIoLinkSlave, RemoveIoLinkSlave and PropertyChanged
 * events for ApAddress. Disposal detaches the event and removes every slave's address.
 */
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.IoLink
{
    internal class IoLinkMasterData : DisposableBase
    {
        private readonly Func<IoLinkMasterData, IEnumerable<IConnection>> _getIoLinkOutConnections;
        private List<Guid> _ioLinkConnectors;
        private Guid _ioLinkMasterCompId;
        private Guid _ioLinkMasterEngCompId = Guid.Empty;

        public IoLinkMasterData(IApDevice ioLinkMasterDevice, IEngineeringComponent ioLinkMasterComponent, Func<IoLinkMasterData, IEnumerable<IConnection>> getOutConnections)
        {
            // The properties must be set before GetIoLinkSlavesData runs, because the callback and
            // the port lookup read IoLinkConnectors and the ids derived from them.
            _getIoLinkOutConnections = getOutConnections ?? throw new ArgumentNullException(nameof(getOutConnections));

            IoLinkMasterDevice = ioLinkMasterDevice ?? throw new ArgumentNullException(nameof(ioLinkMasterDevice));
            IoLinkMasterEngineeringComponent = ioLinkMasterComponent ?? throw new ArgumentNullException(nameof(ioLinkMasterComponent));

            RegisterIoLinkMasterDeviceEvents();
            IoLinkSlaves = GetIoLinkSlavesData().ToList();

            UpdateIoLinkSlavesDeviceAddress();
        }

        public IEngineeringComponent IoLinkMasterEngineeringComponent { get; }
        /// <summary>
        /// Cached on first read, with Guid.Empty as the not-yet-read marker; IoLinkMasterCompId
        /// works the same way.
        /// </summary>
        public Guid IoLinkMasterEngCompId
        {
            get
            {
                if (_ioLinkMasterEngCompId == Guid.Empty)
                {
                    _ioLinkMasterEngCompId = IoLinkMasterEngineeringComponent.Id;
                }
                return _ioLinkMasterEngCompId;
            }
        }
        /// <summary>
        /// Computed once, in the order of the connector collection. A connector's position in this
        /// list is what defines its port number.
        /// </summary>
        public IReadOnlyList<Guid> IoLinkConnectors
        {
            get
            {
                return _ioLinkConnectors ?? (_ioLinkConnectors =
                    IoLinkMasterEngineeringComponent.Connectors.Items.Where(x =>
                        x.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId ||
                        x.ConnectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId).Select(x => x.Id).ToList());
            }
        }
        private IApDevice IoLinkMasterDevice { get; }

        public Guid IoLinkMasterCompId
        {
            get
            {
                if (_ioLinkMasterCompId == Guid.Empty)
                {
                    _ioLinkMasterCompId = IoLinkMasterEngineeringComponent.Component.Id;
                }
                return _ioLinkMasterCompId;
            }
        }

        public List<IoLinkSlaveData> IoLinkSlaves { get; set; }

        private void RegisterIoLinkMasterDeviceEvents()
        {
            IoLinkMasterDevice.PropertyChanged += OnIolMasterPropertyChanged;
        }

        private void DeregisterIoLinkMasterDeviceEvents()
        {
            IoLinkMasterDevice.PropertyChanged -= OnIolMasterPropertyChanged;
        }

        /// <summary>
        /// Only ApAddress changes are handled. Every slave is then rewritten, and a cleared address
        /// removes the parameter.
        /// </summary>
        private void OnIolMasterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IoLinkMasterDevice.ApAddress))
            {
                UpdateIoLinkSlavesDeviceAddress();
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DeregisterIoLinkMasterDeviceEvents();
            ClearIoLinkSlavesDeviceAddress();
        }

        private void UpdateIoLinkSlavesDeviceAddress()
        {
            if (IoLinkSlaves == null || !IoLinkSlaves.Any())
            {
                return;
            }

            foreach (IoLinkSlaveData ioLinkSlave in IoLinkSlaves)
            {
                UpdateIoLinkSlaveDeviceAddress(ioLinkSlave);
            }
        }

        /// <summary>
        /// ApAddress is nullable. With a value, the slave gets an address built from it; without
        /// one, the slave's address parameter is removed.
        /// </summary>
        private void UpdateIoLinkSlaveDeviceAddress(IoLinkSlaveData ioLinkSlave)
        {
            if (IoLinkMasterDevice.ApAddress.HasValue)
            {
                ioLinkSlave.SetDeviceAddress(IoLinkMasterDevice.ApAddress.Value);
            }
            else
            {
                ioLinkSlave.RemoveDeviceAddress();
            }
        }

        private void ClearIoLinkSlavesDeviceAddress()
        {
            if (IoLinkSlaves == null || !IoLinkSlaves.Any())
            {
                return;
            }

            if (IoLinkSlaves != null)
            {
                foreach (IoLinkSlaveData ioLinkSlave in IoLinkSlaves)
                {
                    ioLinkSlave.RemoveDeviceAddress();
                }
            }
        }

        /// <summary>
        /// Materialises the connections first, then yields one slave per connection. The slave is
        /// the engineering component that owns the non-master connector, and its port comes from
        /// the master connector.
        /// </summary>
        private IEnumerable<IoLinkSlaveData> GetIoLinkSlavesData()
        {
            List<(IConnection,IConnector,IConnector)> iolConnByMaster = GetIoLinkConnections().ToList();

            foreach ((IConnection connection, IConnector iolMasterConnector, IConnector iolSlaveConnector) in iolConnByMaster)
            {
                IEngineeringComponent ioLinkSlaveEngCompId = iolSlaveConnector.EngineeringComponent;
                byte ioLinkPort = GetIoLinkPort(iolMasterConnector.Id);
                yield return new IoLinkSlaveData(ioLinkSlaveEngCompId, ioLinkPort, iolSlaveConnector);
            }
        }

        /// <summary>
        /// Keeps only connections whose source connector has a wired or wireless IO-Link type. The
        /// master side is the source if the source's engineering component id equals the master's;
        /// otherwise it is the target.
        /// </summary>
        private IEnumerable<(IConnection,IConnector,IConnector)> GetIoLinkConnections()
        {
            List<IConnection> ioLinkOutConnections = _getIoLinkOutConnections(this).ToList();

            foreach (IConnection ioLinkOutConnection in ioLinkOutConnections)
            {
                Guid ioLinkType = ioLinkOutConnection.SourceConnector.ConnectionType;
                if (ioLinkType == ConnectionTypes.IoLinkWiredConnectionTypeId ||
                    ioLinkType == ConnectionTypes.IoLinkWirelessConnectionTypeId)
                {
                    IConnector iolMasterConnector = null;
                    IConnector iolSlaveConnector = null;
                    if (ioLinkOutConnection.SourceEngineeringComponent.Id == IoLinkMasterEngCompId)
                    {
                        iolMasterConnector = ioLinkOutConnection.SourceConnector;
                        iolSlaveConnector = ioLinkOutConnection.TargetConnector;
                    }
                    else
                    {
                        iolMasterConnector = ioLinkOutConnection.TargetConnector;
                        iolSlaveConnector = ioLinkOutConnection.SourceConnector;
                    }
                    yield return (ioLinkOutConnection, iolMasterConnector, iolSlaveConnector);
                }
            }
        }

        /// <summary>
        /// Example: the third IO-Link connector has index 2, which gives port 3.
        /// </summary>
        private byte GetIoLinkPort(Guid ioLinkMasterConnectorId)
        {
            // ports are starting with 1
            return (byte)(IoLinkConnectors.IndexOf(guid => guid == ioLinkMasterConnectorId) + 1);
        }

        /// <summary>
        /// Matches on component id, not engineering component id. The address is removed before the
        /// slave leaves the list, and an empty list or an unknown id does nothing.
        /// </summary>
        public void RemoveIoLinkSlave(Guid ioLinkSlaveComponentId)
        {
            if (IoLinkSlaves == null || !IoLinkSlaves.Any())
            {
                return;
            }

            IoLinkSlaveData ioLinkSlave = IoLinkSlaves.FirstOrDefault(x => x.IoLinkSlaveCompId == ioLinkSlaveComponentId);

            if (ioLinkSlave != null)
            {
                ioLinkSlave.RemoveDeviceAddress();
                IoLinkSlaves.Remove(ioLinkSlave);
            }
        }

        /// <summary>
        /// The address is written from the master's current ApAddress before the slave joins the
        /// list, so it is correct without waiting for a later ApAddress change.
        /// </summary>
        public void AddIoLinkSlave(Guid iolMasterConnectorId, IEngineeringComponent iolSlaveEngineeringComponent, IConnector iolSlaveIolConnector)
        {
            byte ioLinkPort = GetIoLinkPort(iolMasterConnectorId);
            var ioLinkSlaveData = new IoLinkSlaveData(iolSlaveEngineeringComponent, ioLinkPort, iolSlaveIolConnector);

            UpdateIoLinkSlaveDeviceAddress(ioLinkSlaveData);
            IoLinkSlaves.Add(ioLinkSlaveData);
        }
    }
}
