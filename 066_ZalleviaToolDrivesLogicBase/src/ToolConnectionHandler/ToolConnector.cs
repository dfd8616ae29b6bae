/*
 * Base class for bus connectors that wrap an inner tool-to-tool connector. It reacts when the
 * connection service reports that a connection involving that inner connector was made or removed.
 * The constructor subscribes to the service's Connected and Disconnected events. Each event is
 * matched against the inner connector's instance id, and the connector at the other end is passed,
 * with its parameter set, to virtual hooks that subclasses override. The protected constants give
 * subclasses the EtherCAT contract parameter names and values for contract versions 1.0 and 1.1.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler
{
    public class ToolConnector : IBusConnector
    {
        /// <summary>
        /// Connection id and connector name that ToolConnectionManager passes when it adds the
        /// EtherCAT inner connector to the service.
        /// </summary>
        public static readonly Guid EtherCatConnectionId = EtherCatBase.ConnectionId;
        public static readonly string EtherCatConnectorName = EtherCatBase.ConnectorName;

        /// <summary>
        /// Version 1.0 contract names for reading the connected device's version, order code,
        /// display name, device identification and slave configuration lock mode.
        /// </summary>
        protected static readonly string ConnectedDeviceParamToolToToolConnectionVersionV10 = EtherCat1_0.VersionParameter;
        protected static readonly string ConnectedDeviceParamIdentificationV10 = EtherCat1_0.OrderCodeParameter;
        protected static readonly string ConnectedDeviceParamComponentNameV10 = EtherCat1_0.DisplayNameParameter;
        protected static readonly string ConnectedDeviceParamDeviceIdVersionV10 = EtherCat1_0.CodesysDeviceIdentificationParameter;
        protected static readonly string ConnectedDeviceParamSlaveConfigurationChangeV10 = EtherCat1_0.CodesysSlaveConfigurationLockModeParameter;

        protected static readonly string SlaveConfigurationChangeAllowedV10 =
            EtherCat1_0.CodesysSlaveConfigurationLockModeParameterValue_Unlocked;

        protected static readonly string SlaveConfigurationChangeForbiddenMasterOnlineV10 =
            EtherCat1_0.CodesysSlaveConfigurationLockModeParameterValue_Locked_MasterIsOnline;

        /// <summary>
        /// Same set of names for version 1.1, which subclasses can use when the linked device
        /// speaks that contract version.
        /// </summary>
        protected static readonly string ConnectedDeviceParamToolToToolConnectionVersionV11 = EtherCat1_1.VersionParameter;
        protected static readonly string ConnectedDeviceParamIdentificationV11 = EtherCat1_1.OrderCodeParameter;
        protected static readonly string ConnectedDeviceParamComponentNameV11 = EtherCat1_1.DisplayNameParameter;
        protected static readonly string ConnectedDeviceParamDeviceIdVersionV11 = EtherCat1_1.CodesysDeviceIdentificationParameter;
        protected static readonly string ConnectedDeviceParamSlaveConfigurationChangeV11 = EtherCat1_1.CodesysSlaveConfigurationLockModeParameter;

        protected static readonly string SlaveConfigurationChangeAllowedV11 =
            EtherCat1_1.CodesysSlaveConfigurationLockModeParameterValue_Unlocked;

        protected static readonly string SlaveConfigurationChangeForbiddenMasterOnlineV11 =
            EtherCat1_1.CodesysSlaveConfigurationLockModeParameterValue_Locked_MasterIsOnline;

        protected static readonly string ConnectedDeviceParamSupportsSoftmotion = EtherCat1_1.MasterSupportsSoftmotionParameter;

        /// <summary>
        /// Copied from the inner connector when the object is built, and compared against both ends
        /// of each reported connection.
        /// </summary>
        private readonly Guid _instanceId;
        private readonly IToolConnectionService _toolConnectionService;

        public ToolConnector(IToolConnector innerConnector,
            IToolConnectionService toolConnectionService)
        {
            // innerConnector must not be null, because its InstanceId is read immediately.
            _instanceId = innerConnector.InstanceId;
            _toolConnectionService = toolConnectionService;
            InnerConnector = innerConnector;

            // The subscriptions only catch future events. Connections that already exist have to
            // be replayed with InitConnections.
            _toolConnectionService.Connected += Connected;
            _toolConnectionService.Disconnected += Disconnected;

        }

        /// <summary>
        /// Treats every connection the service already holds as newly connected, so that a subclass
        /// can call this once it is ready to handle OnConnect.
        /// </summary>
        protected void InitConnections()
        {
            foreach (var connection in _toolConnectionService.Connections)
            {
                Connected(this, connection);
            }
        }

        private void Disconnected(object sender, IToolConnection e)
        {
            // The source end is checked before the target end. A connection that does not involve
            // this instance is ignored.
            if (e.SourceConnector.InstanceId == _instanceId)
            {
                Disconnect(e.TargetConnector);
            }
            else if (e.TargetConnector.InstanceId == _instanceId)
            {
                Disconnect(e.SourceConnector);
            }
        }

        private void Connected(object sender, IToolConnection e)
        {
            if (e.SourceConnector.InstanceId == _instanceId)
            {
                Connect(e.TargetConnector);
            }
            else if (e.TargetConnector.InstanceId == _instanceId)
            {
                Connect(e.SourceConnector);
            }
        }

        public IToolConnector InnerConnector { get; private set; }

        /// <summary>
        /// Hands the hook the other connector and its parameter set, so overrides can read the
        /// linked device's parameters.
        /// </summary>
        private void Connect(IToolConnector otherConnector)
        {
            OnConnect(otherConnector, otherConnector.ParameterSet);
        }

        public void Disconnect(IToolConnector otherConnector)
        {
            OnDisconnect(otherConnector, otherConnector.ParameterSet);
        }

        /// <summary>
        /// Does nothing here. Subclasses override it to react when another connector is linked.
        /// </summary>
        protected virtual void OnConnect(IToolConnector otherConnector, IParameterSet linkedParameterSet)
        {
        }

        protected virtual void OnDisconnect(IToolConnector otherConnector, IParameterSet linkedParameterSet)
        {
        }

        public IToolConnectionService ToolConnectionService
        {
            get { return _toolConnectionService; }
        }
    }
}
