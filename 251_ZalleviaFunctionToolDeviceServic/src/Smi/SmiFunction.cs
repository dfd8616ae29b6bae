/*
 * Base class for the SMI device functions. It holds one SmiRawConnection to the gateway and
 * reference-counts it, so nested ConnectAsync/DisconnectAsync pairs on the same object open the
 * connection once and close it on the last disconnect. Both operations are queued on one
 * SynchronizedTaskRunner and change the count and Connection only inside it. The protected helpers
 * verify the connection, build device addresses from IoMasterAddress and a port, and read device
 * values as text.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Common.Contract.Log;
using Zallevia.Smi;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Smi.Net;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using static System.String;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
    public class SmiFunction
    {
        private readonly SynchronizedTaskRunner _connectRunner = new SynchronizedTaskRunner();
        protected readonly string GatewayAddress;
        protected readonly string IoMasterAddress;
        internal SmiRawConnection Connection;
        /// <summary>
        /// Number of outstanding ConnectAsync calls. A value of 1 means this object holds the open
        /// connection; 0 means there is none.
        /// </summary>
        private int _connectionCount;

        public SmiFunction(string gatewayAddress, string ioMasterAddress)
        {
            GatewayAddress = gatewayAddress;
            IoMasterAddress = ioMasterAddress;
        }

        public void Connect()
        {
            ConnectAsync(new CancellationToken()).Wait();
        }

        public Task ConnectAsync(CancellationToken ct)
        {
            return _connectRunner.Run(async () =>
            {
                try
                {
                    // Only the first connect opens a connection, and only when GatewayAddress
                    // parses as an IP address. Later calls that find the count above zero just
                    // increment it and share Connection.
                    if ((_connectionCount == 0) && IPAddress.TryParse(GatewayAddress, out var address))
                    {
                        var connection = await SmiTcpService.Instance.ConnectionManager.ConnectAsync(address, null, ct).ConfigureAwait(false);
                        Connection = connection;
                        // If the returned connection is not in the Connected state, it is dropped
                        // and the count stays 0.
                        if (IsConnected)
                        {
                            _connectionCount = 1;
                        }
                        else
                        {
                            Connection = null;
                            _connectionCount = 0;
                        }
                    }
                    else
                    {
                        _connectionCount++;
                    }
                }
                catch (Exception e)
                {
					// Failures are logged and swallowed, so the task completes normally. Callers
					// must check IsConnected or rely on CheckConnection.
					_logger.Warn($"Connection could not be established: {e}");
                }
            }, ct);
        }

        public void Disconnect()
        {
            DisconnectAsync().Wait();
        }

        public Task DisconnectAsync()
        {
            return _connectRunner.Run(async () =>
            {
                // Only the last holder closes. With a count of 1 the connection is closed and
                // cleared; with a higher count the count drops by one; at 0 nothing happens.
                if (_connectionCount == 1)
                {
                    if (Connection != null)
                    {
                        await Connection.CloseAsync().ConfigureAwait(false);
                    }
                    Connection = null;
                    _connectionCount = 0;
                }
                else if (_connectionCount > 0)
                {
                    _connectionCount--;
                }
            });
        }

        public Boolean IsConnected => (Connection?.State == ConnectionState.Connected);

        protected void CheckConnection()
        {
            if (Connection == null)
            {
                throw new InvalidOperationException(Resources.DeviceServices_SmiNotConnected);
            }
            if (Connection.State != ConnectionState.Connected)
            {
                throw new InvalidOperationException("Disconnected!");
            }
        }

        protected Task<(SmiResult, TVar)> ReadVarAsync<TVar>(DeviceAddress deviceAddress, VarAddress varAddress) where TVar : DataObject
        {
            CheckConnection();
            return Connection.ReadVarAsync<TVar>(deviceAddress, varAddress);
        }

        protected Task<SmiResult> WriteVarAsync<TVar>(DeviceAddress deviceAddress, VarAddress varAddress, TVar value) where TVar : DataObject
        {
            CheckConnection();
            return Connection.WriteVarAsync<TVar>(deviceAddress, varAddress, value);
        }

        protected DeviceAddress GetDeviceAddress(byte portAddress)
        {
            // A non-numeric IoMasterAddress makes TryParse yield 0, so Level0 becomes 0 instead of
            // raising an error.
            uint.TryParse(IoMasterAddress, out var ioMasterAddress);

            return new DeviceAddress
            {
                Level0 = ioMasterAddress,
                Port = portAddress
            };
        }

        protected async Task<string> GetDeviceInformationAsync(int port, int varIndex)
        {
            // A failed read surfaces as an InvalidOperationException naming the port and index. An
            // unsuccessful SmiResult instead yields an empty string.
            var (result, genericDataObject) = await this.ReadVarAsync<GenericDataObject>(this.GetDeviceAddress((byte)port), new VarAddress(varIndex, 0)).ApplyExceptionHandler(e =>
            {
                throw new InvalidOperationException($"Var address ({port}, {varIndex}) could not be retrieved.", e);
            });
            if (!result.Successful)
            {
                return string.Empty;
            }

            var data = genericDataObject?.Data;
            // Bytes are decoded with the default encoding and NUL characters are trimmed from both
            // ends. For example, the bytes of "V1.2" followed by two zero bytes give "V1.2". Null
            // or empty data gives an empty string.
            return data != null && (genericDataObject.Data.Length != 0) ? System.Text.Encoding.Default.GetString(data).Trim('\0') : string.Empty;
        }

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SmiFunction");
    }
}
