/*
 * Represents one IO-Link slave on a master port. It writes or removes the TechAddress parameter on
 * the slave's IO-Link input connector. The address combines the master's AP address and the port
 * number, with three unused levels in between.
 */
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared.IoLink;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.IoLink
{
    internal class IoLinkSlaveData
    {
        private Guid _ioLinkSlaveEngCompId = Guid.Empty;
        private Guid _ioLinkSlaveCompId = Guid.Empty;

        /// <summary>
        /// Without a given connector, the first connector with the IoLinkDevice role and a wired or
        /// wireless IO-Link type is used; First throws InvalidOperationException if there is none.
        /// The parameter set is captured once, and all later writes go to it.
        /// </summary>
        public IoLinkSlaveData(IEngineeringComponent ioLinkSlave, byte port, IConnector ioLinkConnector = null)
        {
            IoLinkSlave = ioLinkSlave;
            Port = port;

            IoLinkInConnector = ioLinkConnector;
            if (IoLinkInConnector == null)
            {
                IoLinkInConnector = ioLinkSlave.Connectors.Items.First(IsIoLinkSlaveConnector);
            }
            IoLinkInConnectorParameterSet = IoLinkInConnector.ParameterSet;
        }

        /// <summary>
        /// Both ids are read lazily from the engineering component and cached, with Guid.Empty as
        /// the not-yet-read marker.
        /// </summary>
        public Guid IoLinkSlaveEngCompId
        {
            get
            {
                if (_ioLinkSlaveEngCompId == Guid.Empty)
                {
                    _ioLinkSlaveEngCompId = IoLinkSlave.Id;
                }
                return _ioLinkSlaveEngCompId;
            }
        }
        public Guid IoLinkSlaveCompId
        {
            get
            {
                if (_ioLinkSlaveCompId == Guid.Empty)
                {
                    _ioLinkSlaveCompId = IoLinkSlave.Component.Id;
                }
                return _ioLinkSlaveCompId;
            }
        }
        private IEngineeringComponent IoLinkSlave { get; }
        private byte Port { get; }
        private IConnector IoLinkInConnector { get; }
        private IParameterSet IoLinkInConnectorParameterSet { get; }

        /// <summary>
        /// SetOrAddValue overwrites an existing TechAddress or adds one, so repeated address
        /// changes leave a single current value.
        /// </summary>
        public void SetDeviceAddress(ushort iolMasterApAddress)
        {
            string deviceAddress = CreateDeviceAddress(iolMasterApAddress, Port);
            IoLinkInConnectorParameterSet.SetOrAddValue(IoLinkSlaveInConnectorParameters.TechAddress, deviceAddress);
        }

        /// <summary>
        /// Removes only TechAddress, leaving the connector's other parameters in place.
        /// </summary>
        public void RemoveDeviceAddress()
        {
            IoLinkInConnectorParameterSet.RemoveParameters( new [] { IoLinkSlaveInConnectorParameters.TechAddress } );
        }

        private bool IsIoLinkSlaveConnector(IConnector connector)
        {
            var connectionType = connector.ConnectionType;
            return connector.Role == ConnectorRole.IoLinkDevice &&
                   (connectionType == ConnectionTypes.IoLinkWiredConnectionTypeId ||
                    connectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId);
        }

        /// <summary>
        /// Builds five fields joined by AddressSeparator: the master address, three
        /// UnusedLevelPlaceholder values, then the port. Example: address 12 and port 3 give 12,
        /// separator, placeholder, separator, placeholder, separator, placeholder, separator, 3.
        /// </summary>
        private string CreateDeviceAddress(ushort iolMasterApAddress, byte port)
        {
            return $"{iolMasterApAddress}" +
                   $"{IoLinkSlaveInConnectorParameters.AddressSeparator}" +
                   $"{IoLinkSlaveInConnectorParameters.UnusedLevelPlaceholder}" +
                   $"{IoLinkSlaveInConnectorParameters.AddressSeparator}" +
                   $"{IoLinkSlaveInConnectorParameters.UnusedLevelPlaceholder}" +
                   $"{IoLinkSlaveInConnectorParameters.AddressSeparator}" +
                   $"{IoLinkSlaveInConnectorParameters.UnusedLevelPlaceholder}" +
                   $"{IoLinkSlaveInConnectorParameters.AddressSeparator}" +
                   $"{port}";
        }
    }
}
