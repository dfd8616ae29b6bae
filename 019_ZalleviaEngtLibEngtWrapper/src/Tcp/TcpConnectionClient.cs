using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engt.LibEngtWrapper.Network;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    /// <summary>
    /// One TCP connection to a device: connect with timeout, keep-alive, polling for silent
    /// connection loss, receive callbacks and state change events.
    /// </summary>
    internal class TcpConnectionClient : DisposableBase, ITcpConnectionClient
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("TcpConnectionClient");

        /// <summary>
        ///     The timeout while establishing a connection to the remote endpoint.
        /// </summary>
        public uint EstablishConnection_TimeoutMillis { get; set; } = 2000;

        /// <summary>
        /// Connection loss tolerance time interval in milliseconds
        /// </summary>
        public uint ConnectionLossToleranceTime_Millis { get; set; } = 2000;

        /// <summary>
        /// Keep alive time for TCP connection in milliseconds
        /// </summary>
        public int KeepAliveTime_Millis { get; set; } = 1000;

        private IPEndPoint _endPoint;
        private ITcpClient _client;

        /// <summary>
        /// Milliseconds applied to the socket's synchronous receive and send timeouts.
        /// </summary>
        private const int ReceiveTimeout = 1000;
        private const int SendTimeout = 1000;

        private CancellationTokenSource _pollConnectionCts;
        private ConnectionState _connectionState;
        /// <summary>
        /// Serialises connect and disconnect so _client, _endPoint and the poll task are never
        /// changed by two operations at once.
        /// </summary>
        private readonly SynchronizedTaskRunner _connectRunner;
        private uint _connectionCheckIntervalMillis = 500;
        /// <summary>
        /// One shared buffer for all receives; it is valid only because a single receive is
        /// outstanding at a time.
        /// </summary>
        private readonly byte[] _socketReceiveBuffer = new byte[1500];

        public TcpConnectionClient()
        {
            _connectRunner = new SynchronizedTaskRunner(null, TaskScheduler.Default, TaskContinuationOptions.DenyChildAttach | TaskContinuationOptions.RunContinuationsAsynchronously);
            TcpClientFactory = new TcpClientFactory();
        }

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public ConnectionState ConnectionState
        {
            get => _connectionState;
            private set
            {
                // Repeated assignments of the same state raise no event.
                if (value == _connectionState)
                {
                    return;
                }
                var oldConnectionState = _connectionState;
                _connectionState = value;
                // Raised on the thread that changes the state, which may be the poll task or the
                // connect runner.
                ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(oldConnectionState, _connectionState));
            }
        }

        public ITcpClientFactory TcpClientFactory { get; set; }

        public uint ConnectionCheckInterval_Millis
        {
            get => _connectionCheckIntervalMillis;
            // 0 and values above int.MaxValue become 1, because the interval is later cast to int
            // for Thread.Sleep and the keep-alive settings.
            set => _connectionCheckIntervalMillis = (value > 0 && value <= int.MaxValue) ? value : 1;
        }

        /// <summary>
        ///     Gets/sets handler that is called when new data from the device arrives.
        /// </summary>
        [CanBeNull] public Action<IpNetworkDataReceive> ReceiveHandler { get; set; }

        /// <summary>
        /// Timeout for loss of connection: On some setups it was possible to lose connection without any event triggered:
        /// 1. Client was standby 
        /// 2. server device was disconnected
        /// The "timeout" value is derived from the keep alive time and the connection check interval.
        /// </summary>
        public int ConnectionLossDetectionToleranceTime_Millis
        {
            get
            {
                // With the defaults, 2000 ms keep-alive plus 10 * 500 ms checks gives 7000 ms.
                var keepAliveTimeMillis = GetKeepAliveTimeMillis();
                //add some reaction time to let all clean up happen, e.g check && dispose connection
                var timeout = Convert.ToSingle(keepAliveTimeMillis / 1000f + 10 * (ConnectionCheckInterval_Millis / 1000f));
                return Convert.ToInt32(timeout * 1000);
            }
        }
        /// <summary>
        ///     This operation will not block. The connection state will be set to <see cref="ConnectionState.Connecting" />
        ///     when operation is started. The Task will return in both cases - success establishing the connection and failure.
        ///     <see cref="ConnectionState.Connected" /> or <see cref="ConnectionState.Disconnected" />.
        /// </summary>
        /// <returns>A Task that faults with the exception that happened while establishing the connection.</returns>
        public Task ConnectAsync(IPEndPoint endPoint, CancellationToken ct)
        {
            if (endPoint == null)
            {
                throw new ArgumentNullException(nameof(endPoint));
            }

            return _connectRunner.Run(async () =>
            {
                // A second connect while a client exists is logged and ignored, not reported as an
                // error.
                if (_client != null)
                {
                    _logger.Info(() => $"Trying to connection to: {endPoint} while there is already an existing connection");
                    return;
                }

                try
                {
                    //Ensure endpoint can not be changed after connection was established.
                    _endPoint = endPoint;

                    // Socket options are set here because the factory wraps the given client as
                    // is.
                    var tcpClient = new System.Net.Sockets.TcpClient
                    {
                        ExclusiveAddressUse = true,
                        ReceiveTimeout = ReceiveTimeout,
                        SendTimeout = SendTimeout,
                        NoDelay = true
                    };

                    _client = TcpClientFactory.CreateTcpClient(tcpClient);
                    ConnectionState = ConnectionState.Connecting;

                    // The linked token fires on the connect timeout or on caller cancellation,
                    // whichever comes first.
                    using (var endpointTimeoutCts = new CancellationTokenSource(TimeSpan.FromMilliseconds(EstablishConnection_TimeoutMillis)))
                    using (var cts = CancellationTokenSource.CreateLinkedTokenSource(endpointTimeoutCts.Token, ct))

                    try
                    {
                        // WithCancellation only stops waiting; the pending connect is ended by
                        // disposing the client in the catch block below.
                        await _client.ConnectAsync(_endPoint).WithCancellation(cts.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        // A cancellation by the caller is passed on as such,
                        // only the connection timeout is reported as TimeoutException.
                        if (ct.IsCancellationRequested)
                        {
                            throw;
                        }
                        // Only reached when the timeout token fired, so the caller sees a timeout
                        // rather than a cancellation.
                        throw new TimeoutException();
                    }

                    // Note: Statement is not effective before Connect is called.
                    tcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

                    // Created before the receive and poll start, since CheckConnectionAsync reads
                    // its token at once.
                    _pollConnectionCts = new CancellationTokenSource();

                    // Use the greater given time.
                    var keepAliveTimeMillis = GetKeepAliveTimeMillis();

                    // The keep-alive interval is the poll interval, so probes and polls run at the
                    // same pace.
                    SetSocketKeepAliveValues(true, tcpClient.Client, keepAliveTimeMillis, (int) ConnectionCheckInterval_Millis);

                    // Starts the receive loop; OnDataReceived re-arms it after each chunk.
                    _client.Socket.BeginReceive(_socketReceiveBuffer, 0, _socketReceiveBuffer.Length, SocketFlags.None,
                        OnDataReceived, _client.Socket);
                }
                catch (Exception ex)
                {
                    _logger.Error(() => $"Connection attempt to: {endPoint} failed:\n{ex}");
                    // Disposing the client also ends a connect attempt still running after a
                    // timeout.
                    CleanUpTcpClient();
                    _pollConnectionCts?.Dispose();
                    ConnectionState = ConnectionState.Disconnected;
                    throw;
                }

                // Polling starts only after a successful connect, so a failed attempt leaves no
                // poll task behind.
                _checkConnectionTask = CheckConnectionAsync();

                // The poll task may already have set Connected; the setter then raises no second
                // event.
                if (_client.Connected)
                {
                    ConnectionState = ConnectionState.Connected;
                }

            }, ct);
        }

        private int GetKeepAliveTimeMillis()
        {
            var keepAliveTimeMillis = KeepAliveTime_Millis;

            // Uses the larger of the two settings, e.g. 1000 and 2000 give 2000 ms.
            if (ConnectionLossToleranceTime_Millis > KeepAliveTime_Millis)
            {
                keepAliveTimeMillis = (int)ConnectionLossToleranceTime_Millis;
            }
            return keepAliveTimeMillis;
        }

        public Task DisconnectAsync()
        {
            return _connectRunner.Run(async () =>
            {
                if (_client == null)
                {
                    _logger.Info(() => "Trying to disconnect while there is no existing connection");
                    return;
                }

                _logger.Debug(() => $"Disconnecting client from: {_endPoint}");

                try
                {
                    ConnectionState = ConnectionState.Disconnecting;

                    // Stops the poll loop at its next iteration; the loop sleeps up to one check
                    // interval between checks.
                    _pollConnectionCts?.Cancel();

                    if (_checkConnectionTask != null)
                    {
                        // When the poll task itself calls DisconnectAsync, this awaits that very
                        // task, which completes as soon as it returns.
                        await _checkConnectionTask;
                    }
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    // Cleanup runs even if waiting fails, so the client always ends Disconnected
                    // with no socket.
                    _checkConnectionTask = null;

                    _pollConnectionCts?.Dispose();
                    _pollConnectionCts = null;

                    CleanUpTcpClient();
                    ConnectionState = ConnectionState.Disconnected;
                }
            });
        }

        /// <summary>
        /// Asynchronous data receiving function.
        /// </summary>
        /// <param name="ar">Used to create requested information.</param>
        private void OnDataReceived(IAsyncResult ar)
        {
            try
            {
                var result = (Socket) ar.AsyncState;
                var receivedCount = result.EndReceive(ar);

                // Zero bytes means the remote side closed; the loop is not re-armed and loss is
                // left to the poll task.
                if(receivedCount == 0)
                {
                    // This happens when the remote endpoint closed the connection.
                    // -> May raise an exception if the local endpoint tries to send.
                    return;
                }

                try
                {
                    if (receivedCount > 0 && ReceiveHandler != null)
                    {
                        // Copied out because the shared buffer is overwritten by the next receive.
                        var bytes = new byte[receivedCount];
                        Array.Copy(_socketReceiveBuffer, 0, bytes, 0, receivedCount);
                        ReceiveHandler?.Invoke(new IpNetworkDataReceive(result, bytes));
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(() => "Error in receive handler: " + e.Message, e);
                }
                finally
                {
                    // Re-armed in finally so an exception from the handler does not stop
                    // reception.
                    var recv = result.BeginReceive(_socketReceiveBuffer, 0, _socketReceiveBuffer.Length,
                        SocketFlags.None, OnDataReceived, result);
                }
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed while reading, i.e. the connection should be closed.
            }
            catch (SocketException)
            {
                //Socket was closed during connection polling is being dispatched
            }
        }

        private Task _checkConnectionTask;

        /// <summary>
        /// Check for <see cref="ConnectionState.Connected"/> connection. Inform the client if disconnected.
        /// </summary>
        private Task CheckConnectionAsync()
        {
            // LongRunning gives the blocking Sleep loop its own thread instead of a pool thread.
            return Task.Factory.StartNew(() =>
            {
                var disconnectedCounter = 0;

                while (!_pollConnectionCts.IsCancellationRequested)
                {
                    try
                    {
                        if (_client != null)
                        {
                            try
                            {
                                // Check if the client is still connected ...
                                var isConnected = IsConnected(_client);
                                if (!isConnected)
                                {
                                    disconnectedCounter++;
                                }
                                else
                                {
                                    // Any successful check resets the count, so only consecutive
                                    // failures lead to disconnect.
                                    disconnectedCounter = 0;
                                    if (_client.Connected && ConnectionState != ConnectionState.Disconnecting)
                                    {
                                        ConnectionState = ConnectionState.Connected;
                                    }
                                }
                            }
                            catch (SocketException e)
                            {
                                _logger.Error(() => e.Message, e);
                                disconnectedCounter++;
                            }
                            catch (Exception e)
                            {
                                _logger.Error(() => e.Message, e);
                                // Unexpected errors reset the count instead of counting as a loss.
                                disconnectedCounter = 0;
                            }

                            // With defaults 2000 / 500 = 4 failed checks, about 2 s, trigger a
                            // disconnect; a tolerance below the interval gives 0, so the first
                            // failed check disconnects.
                            var maxIterations = ConnectionCheckInterval_Millis > 0 ?
                                (uint)(ConnectionLossToleranceTime_Millis / ConnectionCheckInterval_Millis) :
                                0;

                            // .. and if not, cancel all transactions
                            if (disconnectedCounter > 0 && disconnectedCounter >= maxIterations)
                            {
                                // Not awaited: DisconnectAsync waits for this task, so the loop
                                // must return right after.
                                DisconnectAsync();
                                return;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(() => "Error during connection check:"+e.Message, e);
                        DisconnectAsync();
                        return;
                    }
                    Thread.Sleep((int)(ConnectionCheckInterval_Millis > 0 ? ConnectionCheckInterval_Millis : 1));
                }
            }, _pollConnectionCts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        public void Send(byte[] request)
        {
            // Sending is refused in every state except Connected, including Connecting.
            if(ConnectionState != ConnectionState.Connected)
            {
                throw new Exception("Trying to send while not connected to device.");
            }
            // Synchronous send, bounded by the socket's SendTimeout.
            _client.Socket.Send(request);
        }

        /// <summary>
        /// Disposing for connection client
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Fire and forget; teardown finishes on the connect runner after Dispose returns.
            DisconnectAsync();
        }

        private void CleanUpTcpClient()
        {
            _client?.Dispose();
            _client = null;
        }

        /// <summary>
        /// Sets the keep alive values of the socket. There is no official managed interface for these values,
        /// so the WinSock API "WSAIoctl" is used via IOControl; this works on Windows only.
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/dd877220(v=vs.85).aspx
        /// </summary>
        /// <param name="on">Whether to check the connection using keepAlivePackets</param>
        /// <param name="instance">Socket instance</param>
        /// <param name="keepAliveTime">The timeout, in milliseconds, with no activity until the first keep-alive</param>
        /// <param name="keepAliveCheckInterval">The interval, in milliseconds, between when successive keep-alive packets are sent if no acknowledgement is received.</param>
        private static void SetSocketKeepAliveValues(bool on, Socket instance, int keepAliveTime, int keepAliveCheckInterval)
        {
            // Packs three 32-bit values: on/off, idle time and probe interval, in that order.
            int size = Marshal.SizeOf(new uint());
            byte[] inOptionValues = new byte[size * 3];
            BitConverter.GetBytes((uint)(on ? 1 : 0)).CopyTo(inOptionValues, 0);
            BitConverter.GetBytes((uint)keepAliveTime).CopyTo(inOptionValues, size);
            BitConverter.GetBytes((uint)keepAliveCheckInterval).CopyTo(inOptionValues, size * 2);

           // Applied per socket; the system-wide keep-alive settings stay unchanged.
           instance.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
        }

        /// <summary>
        /// https://stackoverflow.com/questions/2661764/how-to-check-if-a-socket-is-connected-disconnected-in-c
        /// The socket counts as disconnected if it is not writable, or if it is readable without any data available.
        /// </summary>
        internal virtual bool IsConnected([NotNull] ITcpClient client)
        {
            // Each poll waits at most 10 microseconds, so a check barely blocks.
            bool socketPoll = client.Socket.Poll(10, SelectMode.SelectWrite);
            bool socketPollRead = client.Socket.Poll(10, SelectMode.SelectRead);


            bool socketHasData = client.Socket.Available > 0;


            // Readable with zero bytes available means the remote side closed; not writable means
            // the socket failed.
            if ((socketPollRead && !socketHasData) || !socketPoll)
                return false;
            else
                return true;
        }
    }
}
