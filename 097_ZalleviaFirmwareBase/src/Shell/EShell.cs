/*
 * Runs a command shell on one network device, reached over UDP multicast or unicast and identified
 * by a 16-byte device id. Datagrams from the sockets that MulticastInit opens enter through
 * MulticastSocket_DataReceived, are handled one at a time under networkInputLock, filtered by
 * device id and dispatched by a three-state machine (IDLE, BOOT, READY) driven by BQ, BC, DC and
 * DO packets. Connect opens the sockets and waits for the prompt event that DO handling sets.
 * SendData then sends DI packets and blocks until HandleCommand_DO has gathered a reply ending in
 * the prompt. Progress and received packets are reported through events, and Disconnect or Dispose
 * sends DC and closes the sockets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;

using Zallevia.Common.Logging;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;

using Timer = System.Timers.Timer;


namespace Zallevia.Firmware.Base.Shell
{
    /// <summary>
    /// Instances keep session state (state machine, chosen socket, reply buffer and events) shared
    /// between the caller's thread and the socket callback thread.
    /// </summary>
    public class EShell : IDisposable
    {
        #region Private/Protected fields

        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        /// <summary>
        /// Set by Disconnect and read by the Connect loop, so a Disconnect on another thread ends a
        /// pending connection wait early and suppresses Connect's own "Not connected" error.
        /// </summary>
        private bool _abortConnection;

        /// <summary>
        /// IDLE means no device session; BOOT is entered after replying BY to a boot request; READY
        /// is entered on BC and is required by SendData and SendCommand.
        /// </summary>
        protected enum eState
        {
            IDLE,
            BOOT,
            READY
        }

        /// <summary>
        /// End-of-reply marker: HandleCommand_DO searches for it in the last 50 bytes of the
        /// gathered DO data, and its length is the minimum buffer size before that search starts.
        /// </summary>
        protected static string Prompt = "RedBoot@Zallevia> ";
        /// <summary>
        /// Delimiters of debug text embedded in DO payloads, which FilterDebugMessages cuts out and
        /// logs as warnings.
        /// </summary>
        protected static string DebugStart = "<!--";
        protected static string DebugEnd = "-->";
        /// <summary>
        /// Cap on a debug message spread over several packets; once the buffered text plus the next
        /// payload would exceed 42 characters, the text is cut at 42 and logged.
        /// </summary>
        protected static int MaxDebugMessageLength = 42;

        /// <summary>
        /// Fixed 16-byte buffer; Packet.IsDeviceIdNull decides whether it counts as unset, and
        /// while unset HandleNetworkInput accepts packets from every device and HandleCommand_BQ
        /// adopts the requester's id.
        /// </summary>
        protected byte[] deviceId = new byte[16];
        protected eState m_eState = eState.IDLE;

        /// <summary>
        /// Set when BC arrives in BOOT and cleared once a full reply is received; it only chooses
        /// whether unsolicited DO data is traced as Debug or as Warning.
        /// </summary>
        private bool redBootStartUpSequence = false;
        /// <summary>
        /// Manual-reset event set whenever the prompt is seen; Connect waits on it.
        /// </summary>
        private ManualResetEvent m_oPromptReceived_Event = new ManualResetEvent(false);
        /// <summary>
        /// Set only when a reply that SendData is waiting for is complete; reset before each
        /// attempt.
        /// </summary>
        private ManualResetEvent m_oResponseReceived_Event = new ManualResetEvent(false);
        protected Zallevia.Data.MessageHandler messageHandler;        

        /// <summary>
        /// Starts signaled and is auto-reset, so it works as a lock that lets one socket callback
        /// at a time run HandleNetworkInput.
        /// </summary>
        protected AutoResetEvent networkInputLock = new AutoResetEvent(true);

        /// <summary>
        /// One entry per adapter whose socket was created; multicastSocket is the one used for
        /// sending and for accepting input, chosen in MulticastInit for a single adapter or by
        /// HandleCommand_BQ otherwise.
        /// </summary>
        protected MulticastSocket[] connectorSockets;
        protected MulticastSocket multicastSocket;
        protected IPAddress multicastAddress;
        /// <summary>
        /// True while SendData waits; it decides whether DO data is appended to the reply buffer or
        /// handled as unsolicited output.
        /// </summary>
        private bool responseExpected = false;
        protected IPAddress[] localAdapters;
        protected int multicastPort;
        private int multicastTTL;
        /// <summary>
        /// Gathers DO payloads of the current reply; HandleCommand_DO trims it at the prompt before
        /// SendData reads it.
        /// </summary>
        private byte[] m_baTransferData_Response = new byte[0];
        private bool trace = true;
        /// <summary>
        /// Non-null means a debug start delimiter was seen without its end, and the fragment read
        /// so far is kept here for the next packet.
        /// </summary>
        private string debugDOMessage = null;

        #endregion

        #region Public/Protected properties

        public bool Online
        {
            get { return m_eState != eState.IDLE; }
        }

        /// <summary>
        /// The setter copies into the existing 16-byte array rather than keeping the caller's
        /// array; a value longer than 16 bytes makes CopyTo throw, and it refuses any change while
        /// Online.
        /// </summary>
        public byte[] DeviceID
        {
            get { return deviceId; }
            set
            {
                if (Online) throw new EShellException("EShell is online, therefore device id cannot be set!");
                value.CopyTo(deviceId, 0);

                logger.Info("Device id set to:" + Packet.GetDeviceId(deviceId));
            }
        }

        public bool Ready
        {
            get { return m_eState == eState.READY; }
        }

        public bool Trace
        {
            get { return trace; }
            set { trace = value; }
        }

        /// <summary>
        /// Set to the per-attempt timeout by SendData and lowered by 1000 on each watchdog tick
        /// down to 0, so it holds the remaining wait in milliseconds; for example 2500 becomes
        /// 1500, 500, then 0.
        /// </summary>
        public int Timeout { get; private set; }

        /// <summary>
        /// SendData sets this to 3 on each call; CurrentRetry counts the attempts started so far.
        /// </summary>
        public int Retries { get; private set; }

        public int CurrentRetry { get; private set; }

        #endregion

        #region Events

        public delegate void EShellEventHandler(object sender, FirmwareEventArgs e);
        public delegate void PacketEventHandler(object sender, Packet packet);

        /// <summary>
        /// Handlers can set Cancel on the event arguments; Connect reads it after each progress
        /// report and stops waiting when it is set.
        /// </summary>
        public event EShellEventHandler ShellInformation;
        public event PacketEventHandler PacketReveived;
        /// <summary>
        /// Raised about once per second while SendData waits for a reply and Timeout is still above
        /// 0.
        /// </summary>
        public event EventHandler WatchdogTimer;

        #endregion

        #region Public contructors

        /// <summary>
        /// Only stores the settings; no socket exists until Connect. A null deviceId leaves the
        /// internal id buffer as it is, and the id is set through DeviceID, whose online check
        /// passes because the state is still IDLE.
        /// </summary>
        public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId)
        {
            this.localAdapters = localAdapters;
            this.multicastAddress = multicastAddress;
            this.multicastPort = multicastPort;
            multicastTTL = ttl;

            if (deviceId != null)
            {
                DeviceID = deviceId;
            }

            m_eState = eState.IDLE;
            // Tracing is forced off here; the trace overloads set it again after this constructor
            // runs.
            trace = false;
            redBootStartUpSequence = false;
        }

        public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId, Queue<Message> messageQueue)
            : this(localAdapters, multicastAddress, multicastPort, ttl, deviceId)
        {
            // Only the queue overloads create messageHandler; TraceMessage forwards messages to it
            // when it exists.
            messageHandler = new MessageHandler("EShell", messageQueue);
            messageHandler.EnableDebugConsoleOutput = false;
        }

        public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId, bool trace)
            : this(localAdapters, multicastAddress, multicastPort, ttl, deviceId)
        {
            this.trace = trace;
        }

        public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId, bool trace, Queue<Message> messageQueue)
            : this(localAdapters, multicastAddress, multicastPort, ttl, deviceId, trace)
        {
            messageHandler = new MessageHandler("EShell", messageQueue);
            // Console output of the handler follows the trace flag given to this overload.
            messageHandler.EnableDebugConsoleOutput = trace;
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Returns true only if, during one of 50 waits, the prompt event is set while the state is
        /// READY. The state is reached by the socket thread through BQ, BY and BC, and the event is
        /// set by DO output containing the prompt. On timeout, cancel, abort or exception it
        /// returns false, and in all but the exception case the sockets are closed.
        /// </summary>
        public bool Connect(int connectionTimeout)
        {
            bool connectionEstablished = false;
            string progressItem = "Waiting for connection";
            var canceled = false;

            _abortConnection = false;

            try
            {
                // Cleared before the sockets open so that a prompt from an earlier session does
                // not count for this one.
                m_oPromptReceived_Event.Reset();

                // send the new status message to the firmware           
                OnShellInformation(ItemTypes.Message, progressItem, "", 0.0, true);

                MulticastInit();

                // The timeout is split into 50 equal waits so progress can be reported; for 5000
                // ms that is 50 waits of 100 ms with progress 0, 0.02 up to 0.98.
                var cycleCount = 50;
                while (cycleCount > 0 && !connectionEstablished && !canceled && !_abortConnection)
                {
                    var progress = (50 - cycleCount)/(double) 50;
                    cycleCount--;

                    canceled = OnShellInformation(ItemTypes.Progress, progressItem, "", progress, true);

                    // Integer division: a connectionTimeout under 50 ms gives waits of 0 ms, which
                    // only poll. Because the event is manual-reset and not cleared in the loop,
                    // once it is set every later wait returns at once until READY is seen or the
                    // cycles run out.
                    if (m_oPromptReceived_Event.WaitOne(connectionTimeout/50, false))
                    {
                        if (m_eState == eState.READY)
                        {
                            // send the new status message to the firmware       
                            OnShellInformation(ItemTypes.Head, progressItem, "Successfully connected to the device.", 1.0, true);
                            connectionEstablished = true;
                        }
                    }
                }
                // On failure the sockets are closed so that nothing keeps listening for a device.
                if (!connectionEstablished | canceled || _abortConnection)
                {
                    connectionEstablished = false;
                    DisposeSockets();
                }
                // After an abort the error is not reported here, because Disconnect reports its
                // own message.
                if(!connectionEstablished && !_abortConnection)
                    OnShellInformation(ItemTypes.Error, progressItem, "Not connected to any device.", 1.0, true);
                OnShellInformation(ItemTypes.End, progressItem, "", 1.0, true);
            }
            catch (Exception ex)
            {
                TraceMessage(MessageType.Error, "Exception when trying to connect to a device", null, ProtocolDefinitions.Error.Other, ex);
                connectionEstablished = false;
                OnShellInformation(ItemTypes.Error, progressItem, "Not connected to any device.", 1.0, true);
            }

            return connectionEstablished;
        }

        /// <summary>
        /// The abort flag is set first so that a concurrent Connect stops waiting. DC is sent only
        /// if a device id is known and the state is not IDLE. Sockets are then closed and the state
        /// forced to IDLE in every case, and the result is reported as an Error item.
        /// </summary>
        public void Disconnect()
        {
            TraceMessage(MessageType.Debug, "Disconnecting called.", null, ProtocolDefinitions.Error.Other, null);
            _abortConnection = true;
            if (!Packet.IsDeviceIdNull(deviceId) && Online)
            {
                SendPacket(new Packet("DC", deviceId));
                Debug.WriteLine($"Sending disconnect to the device: {DeviceID}");
            }

            DisposeSockets();

            m_eState = eState.IDLE;

            OnShellInformation(ItemTypes.Error, "Disconnect", "Disconnected from the device.", 1.0, true);
        }

        /// <summary>
        /// Frame sent as DI: the command text with CR appended, then the payload, then a 4-byte CRC
        /// of the payload alone. Up to 3 attempts are made; each one clears the reply buffer, sends
        /// and waits up to timeout ms. The reply has its command echo removed and, with
        /// checkReceiveCRC, its trailing CRC checked. If all attempts fail, the last exception is
        /// thrown.
        /// </summary>
        public void SendData(string command, byte[] sendData, out byte[] receivedData, bool checkReceiveCRC, int timeout)
        {
            var commandData = new byte[0];
            var crcData = new byte[0];
            receivedData = new byte[0];

            if (m_eState != eState.READY)
                throw new EShellException("EShell state != ready.");

            if (Packet.IsDeviceIdNull(deviceId))
                throw new EShellException("DeviceId must not be 0.");

            // For example "md 0\n" becomes "md 0\r" (5 bytes); a null or blank command adds no
            // command bytes at all.
            command = PrepareCommand(command);
            if (command.Length > 0)
                commandData = Encoding.ASCII.GetBytes(command);

            if (sendData == null)
                sendData = new byte[0];

            // A CRC is added only when there is a payload, so a command alone goes out as plain
            // text.
            if (sendData.Length > 0)
            {
                // BitConverter writes the CRC in machine byte order, the same order GetCRCFreeData
                // uses to read the device's CRC.
                var crc = GarySBrownCRC.Get32BitCRC(sendData);
                crcData = BitConverter.GetBytes(crc);
            }

            var data = PrepareSendData(commandData, sendData, crcData);

            Retries = 3;
            CurrentRetry = 0;

            // Starts non-null only so the loop runs at least once; each attempt sets it back to
            // null before sending.
            Exception exception = new EShellException("");

            // Watchdog that ticks every second while enabled; it is enabled only during the wait
            // for a reply.
            var timer = new Timer(1000) { AutoReset = true };
            timer.Elapsed += (sender, args) =>
            {
                if (Timeout > 0)
                {
                    Timeout = Timeout < 1000 ? 0 : Timeout - 1000;

                    if (WatchdogTimer != null)
                        WatchdogTimer(this, new EventArgs());
                }
            };

            // The post-increment compares before counting, so attempts run with CurrentRetry 1, 2
            // and 3, and the loop ends early once an attempt leaves exception null.
            while (exception != null && CurrentRetry++ < Retries)
            {
                // The buffer is cleared and responseExpected set before sending, so a DO packet
                // that arrives right after the send is appended to this reply rather than handled
                // as unsolicited.
                m_baTransferData_Response = new byte[0];
                responseExpected = true;
                m_oResponseReceived_Event.Reset();

                try
                {
                    exception = null;

                    TraceMessage(MessageType.Debug, 
                        $"Sending data via 'DI' to the deviceId={ConvertHelper.ToString(deviceId, "X2", " ")} (command= {command}, timeout={timeout}, length={data.Length})", 
                        data, ProtocolDefinitions.Error.Ok, null);

                    SendPacket(new Packet("DI", deviceId, data));
                }
                catch (Exception ex)
                {
                    TraceMessage(MessageType.Error, "Exception when sending the data packet 'DI' to the deviceId=" + Packet.GetDeviceId(deviceId), null, ProtocolDefinitions.Error.Other, ex);
                    exception = ex;
                }

                if (exception == null)
                {
                    Timeout = timeout;
                    timer.Enabled = true;

                    if (m_oResponseReceived_Event.WaitOne(timeout, false))
                    {
                        // Strips the echoed command, and a following LF, from the start of the
                        // reply.
                        receivedData = GetResponseWithoutEcho(commandData, m_baTransferData_Response);
                        if (!checkReceiveCRC)
                        {
                            exception = null;
                        }
                        else
                        {
                            // Replies of four bytes or fewer are returned unchecked even when the
                            // CRC check was requested.
                            if (receivedData != null && receivedData.Length > 4)
                            {
                                // Returns the data without its last four bytes, or null when the
                                // CRC does not match, which makes this attempt fail and be
                                // retried.
                                receivedData = GetCRCFreeData(receivedData);
                                if (receivedData == null)
                                {
                                    exception = new EShellException("CRC check failed");
                                    TraceMessage(MessageType.Error, "Exception occured (CRC check failed - deviceId=" + Packet.GetDeviceId(deviceId) + ")", null, ProtocolDefinitions.Error.Other, exception);
                                }
                            }
                        }
                    }
                    else
                    {
                        exception = new EShellException("SendPacket (wait replies) failed");
                        TraceMessage(MessageType.Error, "Exception occured (wait replies failed - deviceId=" + Packet.GetDeviceId(deviceId) + ")", null, ProtocolDefinitions.Error.Other, exception);
                    }
                    // Stopped after every attempt so that Timeout and WatchdogTimer reflect only
                    // the current wait.
                    timer.Enabled = false;
                }
            }

            timer.Dispose();

            if (exception != null)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Each char is cast to a byte, so only its low 8 bits are sent, and no CR is added, unlike
        /// SendData. Nothing is sent unless the state is READY.
        /// </summary>
        public void SendCommand(string command)
        {
            var data = new byte[command.Length];
            for (var i = 0; i < command.Length; i++)
                data[i] = (byte)command[i];
            // && binds tighter than ||, so the test is (one byte equal to 0x03) or (the text EXIT
            // in any case); those go out as a DC packet and everything else as DI.
            if (data.Length == 1 && data[0] == 0x03 || command.ToUpper(CultureInfo.InvariantCulture) == "EXIT")
            {
                if (m_eState == eState.READY)
                    SendPacket(new Packet("DC", deviceId, data));
            } else {
                switch (m_eState)
                {
                    case eState.READY:
                        SendPacket(new Packet("DI", deviceId, data));
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region Multicast functions

        /// <summary>
        /// multicastSocket is normally also an entry of connectorSockets, so it is skipped in the
        /// loop to avoid closing it twice. Only multicastSocket is cleared; the array keeps its
        /// closed sockets until MulticastInit replaces it.
        /// </summary>
        private void DisposeSockets()
        {
            if (multicastSocket != null)
            {
                DisposeSocket(multicastSocket);
            }
            if (connectorSockets != null && connectorSockets.Length > 0)
            {
                foreach (var socket in connectorSockets)
                    if (socket != null && socket != multicastSocket)
                        DisposeSocket(socket);
            }
            multicastSocket = null;
        }

        /// <summary>
        /// Opens one socket per local adapter, logging and skipping any adapter whose socket fails,
        /// so connectorSockets may be shorter than localAdapters. With exactly one adapter its
        /// socket is used for sending at once. Otherwise multicastSocket stays null until
        /// HandleCommand_BQ picks the socket a boot request came in on, and until then input from
        /// every socket is accepted.
        /// </summary>
        private void MulticastInit()
        {
            DisposeSockets();
            var tempList = new List<MulticastSocket>();
            foreach (var address in localAdapters)
            {
                try
                {
                    tempList.Add(CreateSocket(address));
                }
                catch (Exception ex)
                {
                    TraceMessage(MessageType.Error, "MulticastSocket creation failed.", null, ProtocolDefinitions.Error.Other, ex);
                }
            }
            connectorSockets = tempList.ToArray();
            if (localAdapters.GetLength(0) == 1)
                multicastSocket = connectorSockets[0];
        }

        /// <summary>
        /// The group is joined only when multicastAddress is a multicast group. The handler is
        /// attached before Start so that no early datagram is missed.
        /// </summary>
        private MulticastSocket CreateSocket(IPAddress boundAddress)
        {
            // A unicast address (not 224.0.0.0/4) makes a plain UDP socket that sends to that address.
            var socket = new MulticastSocket(boundAddress, IsMulticastGroup ? multicastAddress : null, multicastPort, 8000);
            socket.TTL = multicastTTL;
            socket.DataReceived += MulticastSocket_DataReceived;
            socket.EnableDebugConsoleOutput = false;
            socket.Start();
            return socket;
        }

        /// <summary>
        /// The handler is detached before stopping so that late callbacks do not reach
        /// HandleNetworkInput; errors are logged and not thrown, so DisposeSockets goes on with the
        /// other sockets.
        /// </summary>
        private void DisposeSocket(MulticastSocket socket)
        {
            try
            {
                if (socket != null)
                {
                    socket.DataReceived -= MulticastSocket_DataReceived;
                    socket.Stop();
                    socket.Close();
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error on disposing the socket", ex);
            }
        }

        /// <summary>
        /// Tests whether the first address byte has its top four bits equal to 1110, the IPv4 range
        /// 224 to 239; 239 (0xEF) gives 0xE0 and is true, while 192 (0xC0) is false.
        /// </summary>
        private bool IsMulticastGroup
        {
            get { return (multicastAddress.GetAddressBytes()[0] & 0xF0) == 0xE0; }
        }

        /// <summary>
        /// Nothing is sent when the data is empty or no send socket has been chosen yet. Multicast
        /// targets pass a null endpoint, and unicast targets get an explicit endpoint built from
        /// the address and port.
        /// </summary>
        private void MulticastSend(byte[] data)
        {
            if (data == null || data.Length == 0)
                return;
            if (multicastSocket != null)
                multicastSocket.SendTo(data, IsMulticastGroup ? null : new IPEndPoint(multicastAddress, multicastPort));
        }

        #endregion

        #region Private functions

        /// <summary>
        /// The trace flag controls only the Trace and Debug output, while messageHandler, if
        /// present, gets every message. The logger gets Error, Warning and Information only, so
        /// Debug messages never reach it. Data is added as a hex dump for the logger only.
        /// </summary>
        private void TraceMessage(MessageType type, string message, byte[] data, ProtocolDefinitions.Error error, Exception exception)
        {
            if (trace)
                System.Diagnostics.Trace.WriteLine(message);

            if(trace)
                Debug.WriteLine(message);

            if (messageHandler != null)
                messageHandler.AddMessage(type, message, data, (int)error, exception);

            var logMessage = message;
            if (data != null && data.Length > 0)
                logMessage = message + Environment.NewLine + ConvertHelper.HexDump(data);
            switch (type)
            {
                case MessageType.Error:
                    logger.Error(logMessage);
                    break;
                case MessageType.Warning:
                    logger.Warn(logMessage);
                    break;
                case MessageType.Information:
                    logger.Info(logMessage);
                    break;
            }
        }

        private string PrepareCommand(string command)
        {
            if (command == null) return String.Empty;

            command = command.Replace("\r", "");
            command = command.Replace("\n", "");
            command = command.Trim();
            if (command.Length > 0)
            {
                command += "\r";
            }

            return command;
        }

        /// <summary>
        /// Concatenates the three parts in order; for example 5 command bytes, 3 payload bytes and
        /// a 4-byte CRC give 12 bytes at offsets 0, 5 and 8.
        /// </summary>
        private byte[] PrepareSendData(byte[] command, byte[] data, byte[] crc)
        {
            var sendData = new byte[command.Length + data.Length + crc.Length];
            command.CopyTo(sendData, 0);
            data.CopyTo(sendData, command.Length);
            crc.CopyTo(sendData, command.Length + data.Length);
            return sendData;
        }

        /// <summary>
        /// Counts the leading response bytes that equal the command, stopping at the first
        /// difference, so a partial match still returns the matched length. One LF after the echo
        /// is added only when the whole command matched. For example, command "md 0\r" and response
        /// "md 0\r\nOK" give 5 plus 1, so 6. It gives 0 when the command is longer than the
        /// response.
        /// </summary>
        private int GetCommandEchoLength(byte[] command, byte[] response)
        {
            var length = 0;
            var isEcho = true;

            if (command.Length <= response.Length)
            {
                for (var i = 0; i < command.Length && isEcho; i++)
                {
                    if (command[i] != response[i])
                        // check if data is identical
                        isEcho = false;
                    else
                        length = i + 1; //number of echoed bytes
                }
            }
            else
                isEcho = false;

            // check for the echo of CR or CRLF
            if (isEcho && length < response.Length && response[length] == 0x0A) //LF (\n)
                length++;
            return length;
        }

        /// <summary>
        /// Copies everything after the echo; when the whole response is echo, an empty array is
        /// returned.
        /// </summary>
        private byte[] GetResponseWithoutEcho(byte[] command, byte[] response)
        {
            var resultResponse = new byte[0];

            var echoLength = GetCommandEchoLength(command, response);
            if (response.Length - echoLength > 0)
            {
                resultResponse = new byte[response.Length - echoLength];
                for (var i = 0; i < resultResponse.Length; i++)
                    resultResponse[i] = response[echoLength + i];
            }
            return resultResponse;
        }

        /// <summary>
        /// Checks the CRC and returns the data stream without extended 4 bytes CRC
        /// </summary>
        /// <param name="data">data with appended CRC</param>
        /// <returns>data without CRC if checkCRC is true and data</returns>
        private byte[] GetCRCFreeData(byte[] data)
        {
            // SendData calls this only with more than four bytes; the result holds everything
            // before the trailing CRC.
            var result = new byte[data.Length - 4];
            for (var i = 0; i < data.Length - 4; i++)
                result[i] = data[i];

            var crcData = new byte[4];

            for (var i = 0; i < 4; i++)
                crcData[i] = data[data.Length - 4 + i];

            // Read in machine byte order to match how SendData encodes its own CRC.
            var remoteCrc = BitConverter.ToUInt32(crcData, 0);
            var localCrc = GarySBrownCRC.Get32BitCRC(result);
            if (localCrc == remoteCrc)
                return result;

            TraceMessage(MessageType.Error, "CRC check failed.", null, ProtocolDefinitions.Error.Other, null);

            return null;
        }

        /// <summary>
        /// A null packet is ignored; the packet is sent first and traced afterwards.
        /// </summary>
        private void SendPacket(Packet packet)
        {
            if (packet != null)
            {
                MulticastSend(packet.GetData());
                TraceMessage(MessageType.Debug, $"Send '{packet.Command}' to deviceId={Packet.GetDeviceId(packet.DeviceId)}", packet.Data, ProtocolDefinitions.Error.Ok, null);
            }
        }

        /// <summary>
        /// Runs under networkInputLock. A packet passes if no own id is set yet, or if its id
        /// matches directly or in swapped form; it is then handled by the handler for the current
        /// state.
        /// </summary>
        private void HandleNetworkInput(MulticastSocket socket, byte[] receivedData)
        {
            var packet = new Packet();
            packet.SetData(receivedData);

            var isSameDeviceCheck = Packet.IsDeviceIdNull(deviceId) || packet.IsSameDeviceId(deviceId) || packet.IsSameDeviceIdSwapped(deviceId);
            if (!isSameDeviceCheck)
            {
                TraceMessage(MessageType.Warning, $"Network input from unknown deviceId={packet.GetDeviceId()}, therefore packet discarded.", null, ProtocolDefinitions.Error.Ok, null);
                return;
            }

            TraceMessage(MessageType.Debug, $"Network input from deviceId={packet.GetDeviceId()} received.", null, ProtocolDefinitions.Error.Ok, null);

            switch (m_eState)
            {
                case eState.IDLE:
                    HandleStateIdle(socket, packet);
                    break;
                case eState.BOOT:
                    HandleStateBoot(socket, packet);
                    break;
                case eState.READY:
                    HandleStateReady(socket, packet);
                    break;
            }
        }

        /// <summary>
        /// BQ starts the boot handshake. BC goes straight to READY without passing through BOOT,
        /// which lets the shell rejoin a device that is already running; it relies only on the id
        /// filter in HandleNetworkInput.
        /// </summary>
        private void HandleStateIdle(MulticastSocket socket, Packet packet)
        {
            logger.Info("State IDLE");
            if (packet.Command == "BQ")
            {
                TraceMessage(MessageType.Debug, $"EShell in state IDLE received 'BQ' (boot request) from deviceId={packet.GetDeviceId()}.", null, ProtocolDefinitions.Error.Ok, null);
                HandleCommand_BQ(socket, packet);
            }
            else if (packet.Command == "BC")
            {
                TraceMessage(MessageType.Debug, $"EShell in state IDLE received 'BC', therefore reconnect successful of {packet.GetDeviceId()} and state set to READY", null, ProtocolDefinitions.Error.Ok, null);
                packet.SetDeviceId(deviceId);
                m_eState = eState.READY;
            }
        }

        /// <summary>
        /// A repeated BQ is handled again. BC must match the id directly (not swapped) to reach
        /// READY and mark the startup sequence; every other packet is only traced.
        /// </summary>
        private void HandleStateBoot(MulticastSocket socket, Packet packet)
        {
            logger.Info("State BOOT");
            if (packet.Command == "BQ")
            {
                TraceMessage(MessageType.Debug, $"EShell in state BOOT received 'BQ' (boot request) from deviceId={packet.GetDeviceId()}.", null, ProtocolDefinitions.Error.Ok, null);
                HandleCommand_BQ(socket, packet);
            }
            else if (packet.Command == "BC" && packet.IsSameDeviceId(deviceId))
            {
                redBootStartUpSequence = true;
                TraceMessage(MessageType.Debug, $"EShell in state BOOT received 'BC' (therefore the acknowledge) from deviceId={packet.GetDeviceId()}", null, ProtocolDefinitions.Error.Ok, null);
                m_eState = eState.READY;
            }
            else
            {
                TraceMessage(MessageType.Debug, $"EShell in state BOOT received '{packet.Command}' from an unknown deviceId={packet.GetDeviceId()}, therefore packet discarded.", null, ProtocolDefinitions.Error.Other, null);
            }
        }

        /// <summary>
        /// Only DO and DC with a direct id match are handled; anything else in READY is ignored
        /// without a trace. DC only sets IDLE and leaves the sockets open.
        /// </summary>
        private void HandleStateReady(MulticastSocket socket, Packet packet)
        {
            logger.Info("State READY");
            if (packet.Command == "DO" && packet.IsSameDeviceId(deviceId))
            {
                TraceMessage(MessageType.Debug, $"EShell in state READY received 'DO' (device sends data) from deviceId={packet.GetDeviceId()}.", null, ProtocolDefinitions.Error.Ok, null);
                HandleCommand_DO(packet);
            }
            else if (packet.Command == "DC" && packet.IsSameDeviceId(deviceId))
            {
                TraceMessage(MessageType.Debug, $"EShell in state READY received 'DC' (disconnect) from deviceId={packet.GetDeviceId()}, therefore set state to IDLE.", null, ProtocolDefinitions.Error.Ok, null);
                m_eState = eState.IDLE;
            }
        }

        /// <summary>
        /// PacketReveived is raised before any check. An unset own id is taken from the packet. A
        /// swapped match makes the packet's form of the id the own id. On acceptance the receiving
        /// socket becomes multicastSocket, so later sends use it and input from other sockets is
        /// dropped; BY is sent and the state moves to BOOT.
        /// </summary>
        private void HandleCommand_BQ(MulticastSocket socket, Packet packet)
        {
            TraceMessage(MessageType.Debug, $"Received BQ Boot request from deviceId={packet.GetDeviceId()}", null, ProtocolDefinitions.Error.Ok, null);
            OnPacketReveived(packet);

            Debug.WriteLine($"BQ Boot request from deviceId={packet.GetDeviceId()} accepted (EShell ID:{ConvertHelper.ToString(deviceId, "X2", " ")}.");

            if (Packet.IsDeviceIdNull(deviceId))
            {
                DeviceID = packet.DeviceId;
                TraceMessage(MessageType.Debug, $"Setting the EShell deviceId to {packet.GetDeviceId()}", null,ProtocolDefinitions.Error.Ok, null);
            }

            // to connect to EXM all 8 bytes are checked for receiving packet. In case of fost5 disconnect 
            // the 8 bytes are checked for sending packet.
            var checkForReceive = packet.IsSameDeviceId(deviceId);      
            if (!checkForReceive)
            {
                checkForReceive = packet.IsSameDeviceIdSwapped(deviceId);
                if (checkForReceive)
                    DeviceID = packet.DeviceId;
            }

            if (checkForReceive)
            {
                multicastSocket = socket;
                SendPacket(new Packet("BY", deviceId));
                m_eState = eState.BOOT;
                TraceMessage(MessageType.Debug, $"BQ Boot request from deviceId={packet.GetDeviceId()} accepted.", null, ProtocolDefinitions.Error.Ok, null);
            }
            else
            {
                TraceMessage(MessageType.Warning, $"BQ Boot request received from an unkown deviceId={packet.GetDeviceId()}, therefore discarded.", null, ProtocolDefinitions.Error.Other, null);
            }
        }

        /// <summary>
        /// Decodes the payload as ASCII, removes complete debug sections and logs each as a
        /// warning, keeps an unfinished section in debugDOMessage for the next packet, and returns
        /// the remaining text. For example "ab&lt;!--xy--&gt;cd" with nothing pending logs "xy" and
        /// returns "abcd". "ab&lt;!--xy" stores "xy" and returns "ab".
        /// </summary>
        private string FilterDebugMessages(Packet packet)
        {
            var response = Encoding.ASCII.GetString(packet.Data);

            var foundMessages = debugDOMessage != null;
            bool onlyDebugMessage;
            int start;
            int end;

            while (true) 
            {
                // With a fragment pending, the packet is treated as continuing it from offset 0
                // instead of searching for a new start delimiter.
                start = foundMessages ? 0 : response.IndexOf(DebugStart, StringComparison.InvariantCulture);
                if (start < 0)
                    break;      // no more debug messages found

                end = response.IndexOf(DebugEnd, StringComparison.InvariantCulture);
                // A missing end delimiter (-1), or one found before the start, both count as an
                // unfinished section.
                onlyDebugMessage = end < start;

                if (onlyDebugMessage)
                {
                    if (foundMessages)
                    {
                        // The message has a fixed length that is printed on the Red Boot devices
                        if (debugDOMessage.Length + response.Length <= MaxDebugMessageLength)
                        {
                            debugDOMessage += response;
                            response = "";
                            break;      //message part received, waiting for debug message end
                        }
                        var length = MaxDebugMessageLength - debugDOMessage.Length;
                        if (length > 0) 
                        {
                            debugDOMessage += response.Substring(0, (int) length);
                            response = response.Substring((int)length);
                        }
                        logger.Warn(debugDOMessage);
                        debugDOMessage = null;
                    } else
                    {
                        debugDOMessage = response.Substring(start + DebugStart.Length);
                        response = response.Substring(0, start);
                    }
                    break;      //message part received, waiting for debug message end
                }

                // complete Message received
                if (foundMessages)
                {
                    debugDOMessage += response.Substring(0, end - DebugStart.Length);
                    response = response.Remove(0, end + DebugEnd.Length);
                } else
                {
                    debugDOMessage = response.Substring(start + DebugStart.Length, end - start - DebugStart.Length);
                    response = response.Remove(start, end - start + DebugEnd.Length);
                }
                logger.Warn(debugDOMessage);
                debugDOMessage = null;

                // Later passes search the remaining text for new start delimiters.
                foundMessages = false;
            }
            return response;
        }

        /// <summary>
        /// With a reply expected, each payload is appended to the reply buffer. Once the buffer is
        /// at least as long as the prompt, the last 50 bytes (or fewer) are searched for it, so a
        /// prompt split across packets is still found. When it is found, the buffer is cut just
        /// before the prompt and both events are set.
        /// </summary>
        private void HandleCommand_DO(Packet packet)
        {
            if (responseExpected)
            {
                TraceMessage(MessageType.Debug, $"Received DO Data from deviceId={packet.GetDeviceId()} with size = {packet.Data.Length}", packet.Data, ProtocolDefinitions.Error.Other, null);
                OnPacketReveived(packet);

                // The filtered text is discarded here, so the reply buffer receives the raw
                // payload; the call only logs debug text and updates debugDOMessage.
                FilterDebugMessages(packet);

                var fullResponseReceived = false;

                var lengthData = packet.Data.Length;
                var lengthPrompt = Prompt.Length;

                if (lengthData > 0)
                {
                    var temp = new byte[m_baTransferData_Response.Length + lengthData];
                    m_baTransferData_Response.CopyTo(temp, 0);
                    packet.Data.CopyTo(temp, m_baTransferData_Response.Length);

                    m_baTransferData_Response = temp;

                    if (m_baTransferData_Response.Length >= lengthPrompt)
                    {
                        var startIndex = 50 > m_baTransferData_Response.Length ? m_baTransferData_Response.Length : 50;
                        var finalBytes = Encoding.ASCII.GetString(m_baTransferData_Response, m_baTransferData_Response.Length - startIndex, startIndex);
                        var promptIndex = finalBytes.IndexOf(Prompt, StringComparison.InvariantCulture);

                        if (promptIndex >= 0)
                        {
                            fullResponseReceived = true;
                            responseExpected = false;
                            redBootStartUpSequence = false;

                            // Prompt offset within the searched tail, mapped back to the buffer;
                            // for a 120-byte buffer with the prompt at offset 30 of the last 50
                            // bytes, 120 - 50 + 30 = 100 bytes are kept.
                            var count = m_baTransferData_Response.Length - startIndex + promptIndex;
                            var temp2 = new byte[count];
                            for (var i = 0; i < count; i++)
                                temp2[i] = m_baTransferData_Response[i];

                            m_baTransferData_Response = temp2;
                        }
                    }
                }

                if (fullResponseReceived)
                {
                    m_oPromptReceived_Event.Set();
                    m_oResponseReceived_Event.Set();
                }
            }
            else
            {
                // Without a pending SendData, a prompt in the filtered text still sets the prompt
                // event, which is how Connect finds that the device is ready.
                var filteredResponse = FilterDebugMessages(packet);
                if (filteredResponse.Length > 0)
                {
                    if (filteredResponse.IndexOf(Prompt, StringComparison.InvariantCulture) >= 0)
                        m_oPromptReceived_Event.Set();

                    CheckMessageType(redBootStartUpSequence);

                    void CheckMessageType(bool checkRedBootStartUp)
                    {
                        MessageType messageType;
                        string message;

                        if (checkRedBootStartUp)
                        {
                            messageType = MessageType.Debug;
                            message = $"Received data from device that is in startup sequence (deviceId={packet.GetDeviceId()})";
                        }
                        else
                        {
                            messageType = MessageType.Warning;
                            message = $"Unexpected 'DO' Data from deviceId={packet.GetDeviceId()}";
                        }

                        TraceMessage(messageType, message, packet.Data, ProtocolDefinitions.Error.Other, null);
                    }
                }

            }
        }

        #endregion

        #region Event delegates

        /// <summary>
        /// Empty datagrams are ignored. The lock serializes callbacks from all sockets, and input
        /// is accepted only from the chosen socket, or from every socket while none is chosen. The
        /// finally block releases the lock even when handling throws.
        /// </summary>
        private void MulticastSocket_DataReceived(object sender, SocketEventArgs e)
        {
            if (e.SocketData.Length > 0)
            {
                try
                {
                    try
                    {
                        networkInputLock.WaitOne();

                        if (multicastSocket == null || (MulticastSocket)sender == multicastSocket)
                            HandleNetworkInput((MulticastSocket)sender, e.SocketData.Data);
                    }
                    catch (Exception ex)
                    {
                        messageHandler.AddMessage(MessageType.Error, "Handling the network input caused an exception.", (int)ProtocolDefinitions.Error.Other, ex);
                    }
                }
                finally
                {
                    networkInputLock.Set();
                }

            }
        }

        /// <summary>
        /// Returns the Cancel value the handlers left on the arguments, or false when no handler is
        /// attached; an exception from a handler is reported to messageHandler and the Cancel value
        /// is still returned.
        /// </summary>
        private bool OnShellInformation(ItemTypes type, string stepName, string addOnInfo, double step, bool canceling)
        {
            if (ShellInformation != null)
            {
                var fe = new FirmwareEventArgs(type, stepName, addOnInfo, step, 0.0, canceling);
                try
                {
                    ShellInformation(this, fe);
                }
                catch (Exception ex)
                {
                    messageHandler.AddMessage(MessageType.Warning, "The event delegation 'ShellInformation' caused an error", (int)ProtocolDefinitions.Error.Other, ex);
                }
                return fe.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Exceptions from handlers are reported to messageHandler and do not stop packet handling.
        /// </summary>
        private void OnPacketReveived(Packet packet)
        {
            if (PacketReveived != null)
            {
                try
                {
                    PacketReveived(this, packet);
                }
                catch (Exception ex)
                {
                    messageHandler.AddMessage(MessageType.Warning, "The event delegation 'OnPacketReveived' caused an error", (int)ProtocolDefinitions.Error.Other, ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposing runs a full Disconnect, which sends DC when online and closes every socket.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
        }
    }

    /// <summary>
    /// Thrown for failed preconditions of EShell and for failed replies in SendData; the protected
    /// constructor supports serialization.
    /// </summary>
    [Serializable]
    public class EShellException : Exception
    {
        public EShellException()
            : base("EShellException exception")
        {
        }

        public EShellException(string message)
            : base(message)
        {
        }

        public EShellException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected EShellException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
