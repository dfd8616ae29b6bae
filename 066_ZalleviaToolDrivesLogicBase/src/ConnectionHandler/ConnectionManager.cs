// Who is connected to the drive and who holds master control and the power stage. The device names the parameters: the
// connection id holding master control and the power stage, and the arrays of its ENGP connection table (id, active
// flag, source IP and port). LogicBase creates it through CreateConnectionManager and tells it of connecting,
// disconnecting and parameters changed while communicating, and checks the other connections and master control through
// it; the UI (067) reads and requests master control and the power stage through IConnectionHandler.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ConnectionHandler
{
    public abstract class ConnectionManager : IConnectionHandler, IManager
    {
        private List<EngpConnection> _engpConnections = new List<EngpConnection>();

        protected ConnectionManager(LogicBase logic)
        {
            Logic = logic;
        }

        #region named by the device

        /// <summary>The connection id that holds master control (0: nobody).</summary>
        protected abstract ParameterAddress MasterControlConnectionIdParameterAddress { get; }

        /// <summary>The connection id that switched the power stage on (0: nobody).</summary>
        protected abstract ParameterAddress PowerstageConnectionIdParameterAddress { get; }

        protected abstract ParameterAddress EngpConnectionIdFirstArrayElementParameterAddress { get; }

        protected abstract ParameterAddress EngpConnectionIsActiveFirstArrayElementParameterAddress { get; }

        protected abstract ParameterAddress EngpConnectionSourceIpFirstArrayElementParameterAddress { get; }

        protected abstract ParameterAddress EngpConnectionSourcePortFirstArrayElementParameterAddress { get; }

        /// <summary>The axis the master control and power stage requests go to.</summary>
        protected virtual ushort AxisId => 0;

        #endregion

        public event EventHandler EngpConnectionsChanged;

        protected LogicBase Logic { get; }

        public IMessenger Messenger { get; set; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        /// <summary>The id the device gave this tool's connection (0 while not connected).</summary>
        public uint ConnectionId { get; private set; }

        public IEnumerable<IEngpConnection> EngpConnections => _engpConnections.ToList();

        /// <summary>The number of active connections in the device's table (this tool's included).</summary>
        public int GetActiveConnectionCount => _engpConnections.Count(c => IsTrue(c.IsActiveOnlineParameterValue?.ObjectValue));

        public IEngpConnection MasterControlEngpConnection => FindConnection(MasterControlHolder);

        public bool HasMasterControl => ConnectionId != 0 && MasterControlHolder == ConnectionId;

        public bool HasAnybodyMasterControl => MasterControlHolder != 0;

        public bool HasAnybodyEngpMasterControl => FindConnection(MasterControlHolder) != null;

        public bool HasPowerstage => ConnectionId != 0 && PowerstageHolder == ConnectionId;

        public bool HasAnybodyPowerstage => PowerstageHolder != 0;

        public bool HasAnybodyEngpPowerstage => FindConnection(PowerstageHolder) != null;

        private uint MasterControlHolder => ToUInt(OnlineValue(MasterControlConnectionIdParameterAddress));

        private uint PowerstageHolder => ToUInt(OnlineValue(PowerstageConnectionIdParameterAddress));

        public void Initialise()
        {
        }

        /// <summary>Asks the device for this connection's id and builds the connection table from the data model.</summary>
        public virtual void OnConnecting()
        {
            BuildEngpConnections();
            CommunicationRequestDelegate?.Invoke()?.Connection?.GetConnectionIdMessageAsync((returnCode, connectionId) =>
            {
                ConnectionId = returnCode == MethodReturnCode.Success ? connectionId : 0;
                MarkOwnConnection();
            });
        }

        /// <summary>Before the connection ends, the power stage is switched off and master control returned if this tool holds them.</summary>
        public virtual void PreDisconnectionCleanup()
        {
            if (HasPowerstage)
            {
                RequestPowerstageOffAsync(null);
            }

            if (HasMasterControl)
            {
                ReturnMasterControlAsync(null);
            }
        }

        public virtual void OnDisconnecting()
        {
            ConnectionId = 0;
            MarkOwnConnection();
        }

        /// <summary>A changed connection-table or holder parameter is announced as a change of the connections.</summary>
        public void InformForParameterChangedWhileCommunication(IToolParameter parameter)
        {
            var address = parameter?.ParameterIdentifier?.ParameterAddress;
            if (address == null)
            {
                return;
            }

            if (IsColumnOf(address, MasterControlConnectionIdParameterAddress, PowerstageConnectionIdParameterAddress, EngpConnectionIdFirstArrayElementParameterAddress,
                    EngpConnectionIsActiveFirstArrayElementParameterAddress, EngpConnectionSourceIpFirstArrayElementParameterAddress,
                    EngpConnectionSourcePortFirstArrayElementParameterAddress))
            {
                MarkOwnConnection();
                EngpConnectionsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Reads the power stage holder from the device and tells whether anybody has the power stage on.</summary>
        public bool GetHasAnyBodyPowerStageWhilePlugInIsNotFullyConnected()
        {
            var parameter = PowerstageConnectionIdParameterAddress == null ? null : Logic?.GetToolParameter(PowerstageConnectionIdParameterAddress, true);
            if (parameter != null)
            {
                Logic.ReadParametersFromDeviceSync(new[] { parameter }, true);
            }

            return HasAnybodyPowerstage;
        }

        public void RequestMasterControlAsync(Action<bool> callback) => DeviceControl(callback)?.RequestMasterControlAsync(AxisId, callback);

        public void ReturnMasterControlAsync(Action<bool> callback) => DeviceControl(callback)?.ReturnMasterControlAsync(AxisId, callback);

        public void RequestPowerstageOnAsync(Action<bool> callback) => DeviceControl(callback)?.RequestPowerstageOnAsync(AxisId, callback);

        public void RequestPowerstageOffAsync(Action<bool> callback) => DeviceControl(callback)?.RequestPowerstageOffAsync(AxisId, callback);

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }

        public void Dispose()
        {
            _engpConnections.ForEach(c => c.Dispose());
            _engpConnections.Clear();
        }

        private IDeviceControl DeviceControl(Action<bool> callback)
        {
            var deviceControl = CommunicationRequestDelegate?.Invoke()?.DeviceControl;
            if (deviceControl == null)
            {
                callback?.Invoke(false);
            }

            return deviceControl;
        }

        private void BuildEngpConnections()
        {
            var ids = GetArray(EngpConnectionIdFirstArrayElementParameterAddress);
            var active = GetArray(EngpConnectionIsActiveFirstArrayElementParameterAddress);
            var ips = GetArray(EngpConnectionSourceIpFirstArrayElementParameterAddress);
            var ports = GetArray(EngpConnectionSourcePortFirstArrayElementParameterAddress);
            _engpConnections.ForEach(c => c.Dispose());
            _engpConnections = Enumerable.Range(0, ids.Count)
                .Select(i => new EngpConnection(ids[i], At(active, i), At(ips, i), At(ports, i)))
                .ToList();
            MarkOwnConnection();
        }

        private void MarkOwnConnection()
        {
            foreach (var connection in _engpConnections)
            {
                connection.SetIsOwnConnection(ConnectionId != 0 && ToUInt(connection.ConnectionIdOnlineParameterValue?.ObjectValue) == ConnectionId);
            }
        }

        private EngpConnection FindConnection(uint connectionId)
        {
            return connectionId == 0
                ? null
                : _engpConnections.FirstOrDefault(c => ToUInt(c.ConnectionIdOnlineParameterValue?.ObjectValue) == connectionId &&
                                                       IsTrue(c.IsActiveOnlineParameterValue?.ObjectValue));
        }

        private object OnlineValue(ParameterAddress address)
        {
            return address == null ? null : Logic?.GetToolParameter(address, true)?.OnlineValue;
        }

        private List<IToolParameter> GetArray(ParameterAddress firstItemAddress)
        {
            var first = firstItemAddress == null ? null : Logic?.GetToolParameter(firstItemAddress, true);
            if (first == null)
            {
                return new List<IToolParameter>();
            }

            var arrayIdentifier = first.ParameterIdentifier.ParameterArrayIdentifier;
            if (arrayIdentifier == null)
            {
                return new List<IToolParameter> { first };
            }

            return Logic.GetDataList(true)
                .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, arrayIdentifier))
                .OrderBy(x => x.ParameterIdentifier.ListIndexer)
                .ToList();
        }

        private static bool IsColumnOf(ParameterAddress address, params ParameterAddress[] firstAddresses)
        {
            return firstAddresses.Any(first => first != null && first.Axis == address.Axis && first.DataId == address.DataId && first.Instance == address.Instance);
        }

        private static IToolParameter At(List<IToolParameter> list, int index) => index < list.Count ? list[index] : null;

        private static uint ToUInt(object value) => value is IConvertible ? Convert.ToUInt32(value, CultureInfo.InvariantCulture) : 0u;

        private static bool IsTrue(object value) => value is bool flag ? flag : value is IConvertible && Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
    }

    /// <summary>One entry of the device's connection table, read from the online values of its parameters.</summary>
    public class EngpConnection : IEngpConnection
    {
        private readonly IToolParameter[] _parameters;
        private bool _isOwnConnection;

        public EngpConnection(IToolParameter connectionId, IToolParameter isActive, IToolParameter sourceIp, IToolParameter sourcePort)
        {
            _parameters = new[] { connectionId, isActive, sourceIp, sourcePort };
            foreach (var parameter in _parameters.Where(p => p != null))
            {
                parameter.OnlineValueChanged += ParameterOnlineValueChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IToolParameterValueContainer ConnectionIdOnlineParameterValue => _parameters[0]?.OnlineItem;

        public IToolParameterValueContainer IsActiveOnlineParameterValue => _parameters[1]?.OnlineItem;

        public IToolParameterValueContainer SourceIpOnlineParameterValue => _parameters[2]?.OnlineItem;

        public IToolParameterValueContainer SourcePortOnlineParameterValue => _parameters[3]?.OnlineItem;

        public bool IsOwnConnection => _isOwnConnection;

        public void SetIsOwnConnection(bool isOwnConnection)
        {
            if (_isOwnConnection != isOwnConnection)
            {
                _isOwnConnection = isOwnConnection;
                OnPropertyChanged(nameof(IsOwnConnection));
            }
        }

        public void Dispose()
        {
            foreach (var parameter in _parameters.Where(p => p != null))
            {
                parameter.OnlineValueChanged -= ParameterOnlineValueChanged;
            }
        }

        private void ParameterOnlineValueChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(string.Empty);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
