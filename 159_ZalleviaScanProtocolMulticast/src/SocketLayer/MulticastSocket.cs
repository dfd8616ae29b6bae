using System;
using Zallevia.Data;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    /// <summary>
    /// Represents an <see cref="IPAddress" />-bounded socket used in a multicast environment.
    /// </summary>
    public class MulticastSocket : IDisposable
    {
        #region Fields

        /// <summary>
        /// The socket instance bound to the IP address.
        /// </summary>
        private readonly Socket _socket;

        /// <summary>
        /// The name of multicast loopback setting key
        /// </summary>
        private const string KeyMulticastLoopback = "MulticastLoopback";

        /// <summary>
        /// The buffer used to receive multicast data.
        /// </summary>
        private readonly byte[] receiveBuffer;

        /// <summary>
        /// The thread used to listen for incoming multicast telegrams.
        /// </summary>
        private Thread receiveThread;

        /// <summary>
        /// The thread used to process incoming multicast telegrams.
        /// </summary>
        private Thread processThread;

        /// <summary>
        /// The receive thread's main loop controller.
        /// </summary>
        private volatile bool runReceive;

        /// <summary>
        /// The process thread's main loop controller.
        /// </summary>
        private volatile bool runProcess;

        /// <summary>
        /// The list of <see cref="RawSocketData"/> objects representing received datagrams.
        /// </summary>
        private readonly List<RawSocketData> receiveDataList;

        /// <summary>
        /// State indicator for disposal.
        /// </summary>
        private bool disposing = false;

        /// <summary>
        /// A synchronization root to ensure sequential access to the receiving part of the code.
        /// </summary>
        private readonly object _syncRoot;

        /// <summary>
        /// The global sequence number used to for adding serial numbers to each telegram.
        /// </summary>
        private static int _nextInstanceNumber = 0;

        /// <summary>
        /// Packet serial number
        /// </summary>
        private int _packetNumber = 0;

        /// <summary>
        /// The local IP address for the socket.
        /// </summary>
        protected IPAddress localIpAddress;

        /// <summary>
        /// The multicast IP address for the network group.
        /// </summary>
        protected IPAddress multicastIpAddress;

        /// <summary>
        /// The network port for the multicast network.
        /// </summary>
        protected Int32 port;

        #endregion

        /// <summary>
        /// Local variable for the last time used socket idle receive poll counter
        /// </summary>
        int divider = 0;

        /// <summary>
        /// Overflow limit for the socket idle receive poll
        /// </summary>
        const int DividerLimit = 300;

        #region Events

        /// <summary>
        /// Occurs when data has been received.
        /// </summary>
        public event DataReceivedEventHandler DataReceived;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the IP-Address this socket is bounded to.
        /// </summary>
        public IPAddress IPAddressBounded
        {
            get { return this.localIpAddress; }
        }

        /// <summary>
        /// Sets the name/queue of messages for logging messages to
        /// </summary>
        public Queue<Message> MessageQueue
        {
            set { MulticastLogger.MessageHandler.MessageQueue = value; }
        }

        /// <summary>
        /// Gets /sets a value denoting the TTL of the IP packet containing the multicast telegram.
        /// </summary>
        public int TTL
        {
            get
            {
                return (int)_socket.GetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive);
            }
            set
            {
                _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, value);
            }
        }

        /// <summary>
        /// Gets the instance number. High two bytes represent instance and low two bytes will contain package serial number. 
        /// </summary>
        public int InstanceNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value determining whether log information is written tot he debug console.
        /// </summary>
        public bool EnableDebugConsoleOutput
        {
            get { return MulticastLogger.MessageHandler.EnableDebugConsoleOutput; }
            set { MulticastLogger.MessageHandler.EnableDebugConsoleOutput = value; }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="MulticastSocket" /> class.
        /// </summary>
        /// <param name="localIpAddress">The local IP address.</param>
        /// <param name="multicastIpAddress">The multicast IP address.</param>
        /// <param name="port">The port of both, local and multicast network.</param>
        /// <param name="bufferSize">Size of the buffer to use for receiving.</param>
        public MulticastSocket(IPAddress localIpAddress, IPAddress multicastIpAddress, int port, int bufferSize)
        {
            _syncRoot = new object();

            // The instance index goes in the high 16 bits so each received packet can carry
            // instance and packet serial in one int; the second instance created gets 0x10000.
            InstanceNumber = _nextInstanceNumber << 16;
            // This static increment is not locked, so sockets built on several threads at once can
            // share an instance number.
            ++_nextInstanceNumber;

            MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Created socket with local IP-Address={localIpAddress}:{port}.", 0);

            // The receive buffer size is registered with a 256 KB default the first time any
            // socket is built, and then read back from settings.
            if (!Settings.Contains("MulticastReceiveBufferSize")) Settings.Add(new Setting("MulticastReceiveBufferSize", typeof(Int32), true) { DefaultValue = 1024 * 256 });
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ReceiveBufferSize = Settings.Get("MulticastReceiveBufferSize").GetIntValue() };

            this.localIpAddress = localIpAddress;
            this.multicastIpAddress = multicastIpAddress;
            this.port = port;

            // Init binds the socket and joins the group before the threads start, so the receive
            // loop never polls an unbound socket.
            try
            {
                this.Init();
            }
            catch
            {
                _socket.Close();
                throw;
            }

            this.receiveDataList = new List<RawSocketData>(100);
            this.receiveBuffer = new byte[bufferSize];

            // The process thread starts before Start so that it is already waiting on the queue
            // when the first datagrams arrive.
            processThread = new Thread(ProcessReceiveData) { IsBackground = true, Name = $"MulticastSocket(Process) - {localIpAddress}" };

            this.runProcess = true;

            this.processThread.Start();

            Start();
        }

        #endregion

        /// <summary>
        /// Processes the receive data.
        /// </summary>
        /// <param name="socketData">The socket data.</param>
        private void OnDataReceived(RawSocketData socketData)
        {
            // The delegate is copied once so that a subscriber leaving between the null check and
            // the call cannot cause a null reference.
            var handler = DataReceived;
            if (handler == null)
            {
                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Data received, but dropped due to a missing attached event handler.", socketData, 0);
                return;
            }

            // A throwing subscriber is logged and swallowed so that it cannot end the process
            // thread and stall later packets.
            try
            {
                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, "Data processing ...", socketData, 0);
                handler(this, new SocketEventArgs(socketData));
            }
            catch (Exception ex)
            {
                MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Exception '{ex.Message}' occurred.", socketData, 0);
            }
        }

        /// <summary>
        /// Processes the received telegram data.
        /// </summary>
        protected virtual void ProcessReceiveData()
        {
            Stopwatch stopwatch = new Stopwatch();
            long maxTime = 0;

            while (this.runProcess)
            {
                RawSocketData[] dataArray;

                // Waiting and draining under the same lock means a Pulse from the receiver is
                // never missed between the count check and the wait.
                lock (this.receiveDataList)
                {
                    if (this.receiveDataList.Count == 0 && this.runProcess)
                        Monitor.Wait(this.receiveDataList);

                    // The whole queue is copied and cleared at once so that subscribers run
                    // outside the lock and the receive thread is not blocked while they work.
                    dataArray = this.receiveDataList.ToArray();
                    this.receiveDataList.Clear();
                }

                int dataLength = dataArray.Length;
                if (dataLength <= 0)
                    continue;

                for (int dataNumber = 0; dataNumber < dataLength; dataNumber++)
                {
                    RawSocketData data = dataArray[dataNumber];

                    // The stopwatch is started and reset around each packet, so elapsed counts
                    // only that packet's handler.
                    stopwatch.Start();
                    this.OnDataReceived(data);
                    long elapsed = stopwatch.ElapsedMilliseconds;
                    // A packet is logged when it takes over 50 ms or sets a new maximum, so the
                    // first packets that take any time at all are also logged as the maximum
                    // grows.
                    if (elapsed > 50 || elapsed > maxTime)
                    {
                        MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Maximum time exceeded (local IP-Address={localIpAddress}) - packet {data.PacketNumber.ToString("X6")} processed in {elapsed,3}ms.", data, 0);
                        maxTime = Math.Max(elapsed, maxTime);
                    }
                    stopwatch.Reset();
                }
            }

            // Packets still queued when the loop ends are discarded without being raised.
            this.receiveDataList.Clear();
        }

        /// <summary>
        /// Listens for incoming multicast data.
        /// </summary>
        protected virtual void Receive()
        {
            var rawSocketDataList = new List<RawSocketData>();
            divider = 0;

            // Allow all senders
            EndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0);

            while (runReceive)
            {
                try
                {
                    // The poll waits 1000 microseconds (1 ms), so the loop sees runReceive go
                    // false within about a millisecond when idle.
                    if (_socket.Poll(1000, SelectMode.SelectRead))
                    {
                        // Reset idle counter
                        divider = 0;

                        // Read data from socket to clear the socket's waiting list for new packets
                        while (_socket.Available > 0)
                        {
                            // ipEndPoint is overwritten with the sender's address on each read,
                            // and receiveBuffer is shared, so every datagram is copied into
                            // RawSocketData before the next read.
                            int length = _socket.ReceiveFrom(receiveBuffer, ref ipEndPoint);
                            if (length <= 0)
                                continue;

                            // Only the low 16 bits of the packet counter are used, so serials wrap
                            // after 65535 and never spill into the instance bits; for instance 2,
                            // packet 0x10001 becomes 0x20001.
                            RawSocketData rawSocketData = new RawSocketData(this, this.InstanceNumber + (++_packetNumber & 0xFFFF), receiveBuffer, length, ipEndPoint);
                            rawSocketDataList.Add(rawSocketData);
                        }

                        // Packets are gathered locally and handed over in one batch, so the queue
                        // lock is taken once per poll rather than once per datagram.
                        if (rawSocketDataList.Count > 0)
                        {
                            lock (receiveDataList)
                            {
                                receiveDataList.AddRange(rawSocketDataList);
                                Monitor.Pulse(receiveDataList);
                            }
                            rawSocketDataList.Clear();
                        }
                    }
                    else
                        if (divider++ > DividerLimit)
                    {
                        // Send dummy data to the socket because it seems not to be capable of receive multicast on some systems.
                        // Need this to "refresh" the receive queue it appears.
                        this.SendTo(new byte[1], null);
                    }
                }
                catch (SocketException ex)
                {
                    // The listed Winsock codes are expected during network changes and are logged
                    // at debug level only; the loop then keeps running.
                    switch (ex.ErrorCode)
                    {
                        case 10049: // Virtual machine: IP address used in a context where it has become invalid.
                        case 10051: // Virtual machine: Unreachable network
                        case 10052: // Send/receive keepalive timeout
                        case 10054:
                        case 10055: // Recv/Send buffer is full
                        case 10060: // Receive time out
                        case 10065: // Unreachable host
                            MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, 0);
                            break;
                        // Any other socket error is logged with its stack trace and the loop keeps
                        // running; only runReceive or a socket closed by Dispose ends it.
                        default:
                            MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Errorcode:{ex.ErrorCode}\nMessage:{ex.Message}\nStacktrace:{ex.StackTrace}", 0);
                            break;
                    }
                }

                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, 0);
                }
            }
        }

        /// <summary> 
        /// Initializes the multicast socket. 
        /// </summary>
        protected virtual void Init()
        {
            // Without a multicast address the socket is a plain UDP socket bound to the local
            // endpoint, with no group membership and no default destination.
            var isMulticast = multicastIpAddress != null;

            if (isMulticast)
            {
                // Handle pre-Vista situation of handling multiple sockets via ReuseAddress
                // From Vista and beyond one should use PacketInformation and RemoteEndPoint
                // with ReceiveMessageFrom
                // -> see Multicast.UdpServer.cs > HandleClientConnect(IAsyncResult asyn)
                // Using ReuseAddress is not recommended for other reasons.
                _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            }

            // Bound end point for messages
            _socket.Bind(new IPEndPoint(this.localIpAddress, this.port));

            // Because Windows XP?'s .Poll() implementation is flawed the receive timeout is necessary.
            _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 100);

            if (isMulticast)
            {
                // MulticastInterface is given the local IPv4 address as an integer, so outgoing
                // multicast leaves through this socket's adapter.
                _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, (int)IPAddressHelper.ToLong(this.localIpAddress));

                if (!Settings.Contains(KeyMulticastLoopback)) Settings.Add(new Setting(KeyMulticastLoopback, typeof(bool)) { DefaultValue = false });
                // Loopback is turned off unless the setting enables it, so by default this host
                // does not receive its own multicast sends.
                if (!Settings.Get(KeyMulticastLoopback).GetBoolValue()) _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastLoopback, 0);

                // Define a MulticastOption object specifying the multicast group address and the local IPAddress.
                // The multicast group address is the same as the address used by the server.
                MulticastOption mcastOption = new MulticastOption(this.multicastIpAddress, this.localIpAddress);
                // Joining the group on the local interface only is what lets the socket receive
                // traffic sent to the group on that adapter.
                _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, mcastOption);
            }
        }

        #region IDisposable

        /// <summary>
        /// Disposes this socket instance.
        /// </summary>
        public void Dispose()
        {
            // The flag makes a later Close skip DropMembership on a socket that is already closed.
            this.disposing = true;

            MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Closing socket (dispose): local IP-Address={_socket.LocalEndPoint}", 0);
            // Dispose only closes the socket; the receive thread then ends on the closed socket,
            // and Close stops the process thread.
            this._socket.Close();
        }

        #endregion

        /// <summary>
        /// Closes this socket instance.
        /// </summary>
        public void Close()
        {
            MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Close socket: local IP-Address={localIpAddress}:{port}", 0);
            // The receive thread is stopped first so no new packets are queued while the process
            // thread shuts down.
            this.Stop();

            // Stop data handler thread
            lock (_syncRoot)
            {
                if (runProcess)
                {
                    runProcess = false;
                    
                    if (processThread == null)
                        MulticastLogger.MessageHandler.AddMessage(MessageType.Error, $"\tThe process thread must not be null when closing the socket: Local IP = {localIpAddress}:{port}", 0);

                    Debug.Assert(processThread != null);

                    lock (receiveDataList)
                    {
                        // The pulse wakes the process thread if it is waiting on an empty queue,
                        // so it can see runProcess is false and exit.
                        Monitor.Pulse(receiveDataList);
                    }
                    // The process thread has 2 s to finish its current batch; after that it is
                    // aborted and the queue is dropped.
                    if (!this.processThread.Join(2000))
                    {
                        try
                        {
                            try
                            {
                                this.processThread.Abort();
                            }
                            catch { } // Mono may not support Abort
                        }
                        finally
                        {
                            MulticastLogger.MessageHandler.AddMessage(MessageType.Error, $"\tAborting the receiver thread (processThread) while closing socket: Local IP = {localIpAddress}:{port}", 0);

                            receiveDataList.Clear();
                        }
                    }
                    int remainingPackages = receiveDataList.Count;
                    if (remainingPackages != 0)
                        MulticastLogger.MessageHandler.AddMessage(MessageType.Error, $"\tThe receive data list must be empty when closing the socket: Local IP = {localIpAddress}:{port}", 0);

                    Debug.Assert(remainingPackages == 0);

                    processThread = null;
                }
            }
            try
            {
                // The group is left only while the socket is still open, that is when Dispose has
                // not run first.
                if (!this.disposing)
                {
                    if (this.multicastIpAddress != null)
                    {
                        MulticastOption mcastOption = new MulticastOption(this.multicastIpAddress, this.localIpAddress);
                        _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DropMembership, mcastOption);
                    }
                }
            }
            finally
            {
                MulticastLogger.MessageHandler.AddMessage(MessageType.Debug, $"\tClosing socket: Local IP = {localIpAddress}:{port}", 0);
                // The socket is closed even if leaving the group throws.
                this._socket.Close();
            }
        }

        /// <summary>
        /// Sends to the group endpoint when destination is null, and returns 0 without sending when
        /// there is also no group. Otherwise it tries up to 3 times until a whole datagram is sent
        /// and returns the number of attempts used, not bytes.
        /// </summary>
        public int SendTo(byte[] data, IPEndPoint destination)
        {
            int sent;
            // Locking the socket keeps sends from the idle refresh on the receive thread and from
            // callers from interleaving their retries.
            lock (_socket)
            {
                int attemps = 3;
                int length = 0;
                // Reset idle counter
                this.divider = 0;
                if (destination == null)
                {
                    // Send to default address
                    if (this.multicastIpAddress != null)
                        destination = new IPEndPoint(this.multicastIpAddress, this.port);
                    else
                        return 0;
                }

                while (attemps > 0 && length != data.Length)
                {
                    length = this._socket.SendTo(data, destination);
                    attemps--;
                }

                sent = 3 - attemps;
            }
            return sent;
        }

        /// <summary>
        /// Starts the receiving process of this socket instance.
        /// This method is a counterpart method for <code>Stop</code>.
        /// </summary>
        public void Start()
        {
            lock (_syncRoot)
            {
                // Calling Start again while the thread runs does nothing, so it is safe to repeat.
                if (this.runReceive)
                    return;

                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Starting socket with local IP-Address={_socket.LocalEndPoint}.", 0);

                receiveThread = new Thread(Receive) { IsBackground = true, Name = $"MulticastSocket(Receive) - {localIpAddress}" };

                // Start receive thread
                runReceive = true;
                receiveThread.Start();

                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Socket with local IP-Address={_socket.LocalEndPoint} started.", 0);
            }
        }

        /// <summary>
        /// Stops the receiving process of this socket instance.
        /// This method is a counterpart method for <code>Start</code>.
        /// </summary>
        public void Stop()
        {
            lock (_syncRoot)
            {
                if (!this.runReceive)
                    return;

                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Stopping socket with local IP-Address={localIpAddress}:{port}.", 0);

                // Stop receive thread
                this.runReceive = false;

                Debug.Assert(receiveThread != null);

                // Join has no timeout; it relies on the 1 ms poll loop noticing runReceive is
                // false.
                this.receiveThread.Join();
                this.receiveThread = null;

                MulticastLogger.Log(MessageType.Debug, GetType().Name, MethodBase.GetCurrentMethod().Name, $"Socket with local IP-Address={localIpAddress}:{port} stopped.", 0);
            }
        }
    }
}
