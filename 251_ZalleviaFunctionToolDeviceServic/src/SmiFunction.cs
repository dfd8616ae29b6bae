/*
 * Opens and holds a raw SMI connection to an IO-Link master at the gateway's IP address, and
 * provides the send/receive path for derived classes. Connect or ConnectAsync obtains the
 * connection from the shared SmiTcpService's ConnectionManager and stores it in _connection.
 * Derived classes build frames with GetDeviceAddress and GetVarAddress and exchange them through
 * SendReceiveAsync, which checks the connection first. A connect must come before any exchange,
 * and Disconnect closes the connection and clears it.
 */
namespace Zallevia.FunctionTool.DeviceServices
{
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Smi.Frame;
    using Zallevia.Smi.Net;
    using Zallevia.Tool.Contract;
    using System;
    using System.Globalization;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    public class SmiFunction
    {
        /// <summary>
        /// Textual IP address; both connect methods do nothing when IPAddress.TryParse rejects it.
        /// </summary>
        protected readonly string _gatewayAddress;
        /// <summary>
        /// Decimal text that GetDeviceAddress parses into Level0.
        /// </summary>
        protected readonly string _ioMasterAddress;

        /// <summary>
        /// Null until a connect succeeds and again after Disconnect; SendReceiveAsync refuses to
        /// send while it is null.
        /// </summary>
        internal SmiRawConnection _connection;
        internal readonly Zallevia.Smi.Service.SmiTcpService _smiTcpService;
        private static readonly Common.Contract.Log.ILogAdapter _logger = Common.Contract.Log.LogInstances.Manager.GetLogger("SmiFunction");

        public SmiFunction(string gatewayAddress, string ioMasterAddress)
        {
            _gatewayAddress = gatewayAddress;
            _ioMasterAddress = ioMasterAddress;
            // The service is read from the static DeviceServicesFunctionTool property once, at
            // construction.
            _smiTcpService = DeviceServicesFunctionTool.SmiTcpService;
        }

        /// <summary>
        /// Establishes the connection to the IO-Link master.
        /// This function needs to be called before using the GetData function.
        /// </summary>
        public void Connect()
        {
            try
            {
                if (IPAddress.TryParse(_gatewayAddress, out IPAddress ipAddress))
                {
                    // Task.Run moves the async connect onto the thread pool before blocking, so
                    // its continuations do not need the caller's synchronization context. Errors
                    // are only logged, so a failed connect leaves _connection unchanged and shows
                    // up later in SendReceiveAsync.
                    var connection = Task.Run(() => _smiTcpService.ConnectionManager.ConnectAsync(ipAddress)).GetAwaiter().GetResult();
                    _connection = connection;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn($"Connection could not be established: {ex}");
            }
        }

        /// <summary>
        /// Establishes the connection to the IO-Link master.
        /// This function needs to be called before using the GetData function.
        /// </summary>
        public async Task ConnectAsync()
        {
            try
            {
                if (IPAddress.TryParse(_gatewayAddress, out IPAddress ipAddress))
                {
                    var connection = await _smiTcpService.ConnectionManager.ConnectAsync(ipAddress);
                    _connection = connection;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn($"Connection could not be established: {ex}");
            }
        }

        /// <summary>
        /// Disconnects the connection manager from the master.
        /// </summary>
        public async void Disconnect()
        {
            if (_connection != null)
            {
                await _connection.CloseAsync();
                _connection = null;
            }
        }

        protected async Task<SmiFrame> SendReceiveAsync(SmiFrame req)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException(Properties.Resources.DeviceServices_SmiNotConnected);
            }

            // A connection object can exist without still being connected, so its state is checked
            // apart from null.
            if (_connection.State != Zallevia.Smi.Net.ConnectionState.Connected)
            {
                throw new InvalidOperationException("Disconnected!");
            }

            return await SendReceiveToRawConnectionAsync(req, CancellationToken.None);
        }

        protected Zallevia.Smi.Data.DeviceAddress GetDeviceAddress(byte portAddress)
        {
            // When the text does not parse, masterAddress is 0 and Level0 becomes 0.
            uint.TryParse(_ioMasterAddress, out uint masterAddress);
            return new Zallevia.Smi.Data.DeviceAddress { Level0 = masterAddress, Port = portAddress };
        }

        protected Zallevia.Smi.Data.VarAddress GetVarAddress(string hexIndex, int subIndex)
        {
            // The index is read as hexadecimal, e.g. "1A" gives 26; text that does not parse gives
            // 0.
            int.TryParse(hexIndex, NumberStyles.HexNumber, null, out int index);
            return new Zallevia.Smi.Data.VarAddress(index, subIndex);
        }

        private async Task<SmiFrame> SendReceiveToRawConnectionAsync(SmiFrame frame, CancellationToken ct)
        {
            // The same default handler serializes the request and parses the reply bytes back into
            // a frame.
            byte[] data = SmiFrameHandler.Default.ToFrameData(frame);
            byte[] rspData = await _connection.SendReceiveAsync(data, ct);
            return SmiFrameHandler.Default.ToFrame(rspData);
        }
    }
}
