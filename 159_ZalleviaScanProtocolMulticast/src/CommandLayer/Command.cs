/*
 * Base class for protocol commands that send one header, with optional payload, and collect the
 * replies, by multicast through each active local address, by UDP to one address, or over a TCP
 * connection to one address. PrepareExecute picks the segment handlers for the chosen protocol and
 * subscribes to their events. Send hands the header to each handler, and replies come back through
 * SegmentHandler_DataReceived, which filters them and stores them per device. Multicast handlers
 * sit in a static cache per local address and the UDP handler is a single static instance, so all
 * commands share them. Each TCP command owns its handler and disposes it in OnStop.
 * PrePrepareExecute chooses the protocol; without it the protocol stays Multicast.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Zallevia.Data;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.Command;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;
using Zallevia.Scan.Protocol.Multicast.PacketLayer;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Message = Zallevia.Data.Message;
using MessageHandler = Zallevia.Data.MessageHandler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// Derived classes pass in the command number and version and react to replies through
    /// OnCommandResponse and OnErrorResponse. SendHeader, IPAddresses, SendData, HardwareType and
    /// TTL can only be set while the command is not busy, because each setter calls
    /// CheckNotBusyState.
    /// </summary>
    public abstract class Command : CommandBase
    {
        /// <summary>
        /// Handlers chosen by the last PrepareExecute; Send, OnBeforeRetryOrTimeout and OnStop all
        /// iterate this array.
        /// </summary>
        private SegmentHandler[] segmentHandlers;
        /// <summary>
        /// Local addresses to send from; null means every address the NetworkManager reports as
        /// active.
        /// </summary>
        private IPAddress[] ipAddresses;
        protected IHeader sendHeader;
        private uint hardwareType;
        private int ttl;
        private DataReader sendData;
        /// <summary>
        /// Positive replies keyed by the device's unique identifier, so a second reply from the
        /// same device replaces the first; created on the first reply and cleared by each
        /// PrepareExecute.
        /// </summary>
        private Dictionary<string, CommandData> receivedData;
        /// <summary>
        /// Replies whose ErrorCode is below zero, kept and keyed the same way as receivedData; one
        /// device can appear in both dictionaries.
        /// </summary>
        private Dictionary<string, CommandData> receivedErrors;
        /// <summary>
        /// True while this command is subscribed to the current segmentHandlers; it keeps Attach
        /// from subscribing twice and Detach from removing subscriptions that were never added.
        /// </summary>
        private bool segmentHandlerEventsAttached;

        /// <summary>
        /// One multicast handler per local address, shared by every Command instance; all access to
        /// it, and the lazy creation of the UDP handler, happen under a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<IPAddress, SegmentHandler> segmentHandlerCache = new Dictionary<IPAddress, SegmentHandler>();
        /// <summary>
        /// Single UDP handler bound to any local address, created on first use and shared by all
        /// UDP commands, which is why the timeout handler checks whether a request belongs to this
        /// command.
        /// </summary>
        private static SegmentHandler udpSegmentHandler;
        /// <summary>
        /// TCP commands each get their own handler (one connection to the device), closed when the command stops.
        /// </summary>
        private SegmentHandler tcpSegmentHandler;

        /// <summary>
        /// Read once from the setting in the static constructor; used for the multicast group and
        /// also as the port of every directed destination.
        /// </summary>
        private static readonly int multicastPort;
        private static readonly IPAddress multicastAddress;

        
        private static bool enableDebugConsoleOutput;

        /// <summary>
        /// Shared by the message handler and by every segment handler created here; 1000 is only
        /// the queue's initial capacity, not a limit.
        /// </summary>
        private static readonly Queue<Message> messages = new Queue<Message>(1000);
        private static readonly MessageHandler messageHandler = new MessageHandler("CommandHandler", messages)
            { EnableDebugConsoleOutput = false };

        /// <summary>
        /// Starts as Multicast, the enum's zero value, until PrePrepareExecute chooses otherwise.
        /// </summary>
        private ExecutionProtocol protocol;
        private IPEndPoint nonMulticastDestination;
        private bool useAcks;
        /// <summary>
        /// Set by Start and compared with LifeSpan in OnStop.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Set by OnStop when the life span ran out, so that the next Start turns AutoRestart on
        /// again.
        /// </summary>
        private bool lifeSpanEnded;

        static Command()
        {
            // Registers the port setting with its default when it is absent, so the Get that
            // follows always finds it; this runs once, before Command is first used.
            if (
                !Settings.Contains("FGMC.Port"))
                Settings.Add(new Setting("FGMC.Port", typeof(int)) {DefaultValue = 10002});
            multicastPort = Settings.Get("FGMC.Port").GetIntValue();
            multicastAddress = IPAddress.Parse("239.255.2.3");

            // A network change only flags the handlers in the multicast cache; the UDP and TCP
            // handlers are not touched.
            NetworkManager.GetInstance().NetworkChanged += (sender, args) => {
                ReInitSegmentHandlers();
            };
        }

        public static Message[] GetMessages()
        {
            return messageHandler.GetMessages();
        }

        /// <summary>
        /// SendARP, from the Windows IP Helper API, asks the system for the MAC address of an IPv4
        /// address and sends an ARP request when the address isn't cached.
        /// </summary>
        [DllImport("iphlpapi.dll", EntryPoint = "SendARP", SetLastError = true)]
        private static extern int SendARP(uint DestIP, uint SrcIP,
        byte[] pMacAddr, ref int PhyAddrLen);

        private static void ReInitSegmentHandlers()
        {
            lock (segmentHandlerCache)
            {
                foreach (SegmentHandler handler in segmentHandlerCache.Values)
                {
                    handler.ReInitialize = true;
                }
            }
        }

        #region static
        /// <summary>
        /// The setter reaches the message handler and the multicast handlers already cached;
        /// handlers created later copy the current value when they are built.
        /// </summary>
        public static bool EnableDebugConsoleOutput
        {
            get { return enableDebugConsoleOutput; }
            set
            {
                enableDebugConsoleOutput = value;
                messageHandler.EnableDebugConsoleOutput = value;
                lock (segmentHandlerCache)
                {
                    foreach (SegmentHandler handler in segmentHandlerCache.Values)
                        handler.EnableDebugConsoleOutput = value;
                }
            }
        }
        #endregion static

        #region information from outherside
        public IHeader SendHeader
        {
            get { return sendHeader; }
            set
            {
                CheckNotBusyState();
                sendHeader = value;
            }
        }
        #endregion information from outherside

        /// <summary>
        /// Keeps only the given addresses that the NetworkManager reports as active, or uses all
        /// active ones when the argument is null, then returns the handlers for the protocol.
        /// Example: with IPAddresses [A, B] and only A active, Multicast returns A's cached handler
        /// and Tcp binds to A; with both active, Tcp binds to any address. Overrides must return
        /// ClientSegmentHandler instances, because Send and OnStop cast every element to that type.
        /// </summary>
        protected virtual SegmentHandler[] GetSegmentHandlers(IPAddress[] addresses)
        {
            ReadOnlyCollection<IPAddress> tmpAddresses;
            if (addresses != null)
            {
                List<IPAddress> tmp = new List<IPAddress>();
                foreach (IPAddress ipAddress in addresses)
                {
                    if (NetworkManager.GetInstance().IsIPAddressActive(ipAddress)) tmp.Add(ipAddress);
                }
                tmpAddresses = tmp.AsReadOnly();
            }
            else
            {
                tmpAddresses = NetworkManager.GetInstance().GetActiveIPAddresses();
            }

            List< SegmentHandler> res = new List<SegmentHandler>();
            switch (protocol)
            {
                case ExecutionProtocol.Multicast:
                    lock (segmentHandlerCache)
                    {
                        foreach (var ipAddress in tmpAddresses)
                        {
                            SegmentHandler h;
                            segmentHandlerCache.TryGetValue(ipAddress, out h);
                            // A cached handler that has become invalid is removed and disposed,
                            // then rebuilt below.
                            if (h != null && !h.IsValid)
                            {
                                segmentHandlerCache.Remove(ipAddress);
                                h.Dispose();
                                h = null;
                            }
                            if (h == null)
                            {
                                // A constructor failure is logged and leaves h null, so only this
                                // address is skipped and the command still runs on the others.
                                try
                                {
                                    h = new ClientSegmentHandler(ipAddress, multicastAddress, multicastPort);
                                    h.EnableDebugConsoleOutput = EnableDebugConsoleOutput;
                                    h.MessageQueue = messages;
                                }
                                catch (Exception e)
                                {
                                    MulticastLogger.Log(MessageType.Error, GetType().Name,
                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        string.Format("ClientSegmentHandler creation failed for {0}", ipAddress),
                                        22, e);
                                }
                                // Only valid handlers enter the cache; a new handler that is not
                                // valid is disposed at once.
                                if (h != null && h.IsValid)
                                {
                                    segmentHandlerCache.Add(ipAddress, h);
                                    var networkInterface = NetworkManager.GetInstance().GetNetworkInterface(ipAddress);
                                    MulticastLogger.Log(MessageType.Stream, GetType().Name,
                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        string.Format("Added ClientSegmentHandler for IP {0}, NetworkInterface: {1} - {2}.", 
                                        ipAddress, networkInterface != null ? networkInterface.Name : "null", networkInterface != null ? networkInterface.Description : "null"),
                                        0, null);                                                                                                                                 
                                }
                                else if (h != null)
                                {
                                    h.Dispose();
                                    h = null;
                                }
                            }
                            // An address with no usable handler is left out, so the result can be
                            // empty, and then Send sends nothing.
                            if (h == null || !h.IsValid)
                            {
                                continue;
                            }
                            res.Add(h);
                        }
                    }
                    break;
                case ExecutionProtocol.Udp:
                    lock (segmentHandlerCache)
                    {
                        // Built with no group and port zero; this handler is only used through
                        // SendTo.
                        if (udpSegmentHandler == null)
                        {
                            udpSegmentHandler = new ClientSegmentHandler(IPAddress.Any, null, 0);
                            udpSegmentHandler.EnableDebugConsoleOutput = EnableDebugConsoleOutput;
                            udpSegmentHandler.MessageQueue = messages;
                        }
                        res.Add(udpSegmentHandler);
                    }
                    break;
                case ExecutionProtocol.Tcp:
                    // Reused across the retries of one run; OnStop disposes and clears it, so the
                    // next run opens a new connection. Example: IPAddresses [A] with A active
                    // binds to A, while null IPAddresses binds to any address.
                    if (tcpSegmentHandler == null)
                    {
                        // The connection is made from the adapter the device was found on, when one is given.
                        tcpSegmentHandler = new ClientSegmentHandler(new TcpPacketHandler(addresses != null && tmpAddresses.Count == 1 ? tmpAddresses[0] : IPAddress.Any, Timeout));
                        tcpSegmentHandler.EnableDebugConsoleOutput = EnableDebugConsoleOutput;
                        tcpSegmentHandler.MessageQueue = messages;
                    }
                    res.Add(tcpSegmentHandler);
                    break;
                default:
                    // Reached only for a value outside the three defined protocols.
                    throw new Exception("No valid protocol set for command.");
            }
            return res.ToArray();
        }

        #region initialization

        protected Command(int command, UInt16 version)
            : base(command, version)
        {
        }

        /// <summary>
        /// A null or empty IP string forces Multicast, whatever protocol was asked for. A non-empty
        /// one is parsed, and IPAddress.Parse throws on text that isn't an address; it is then
        /// paired with the multicast port. Udp and Tcp therefore take effect only when a
        /// destination exists, which Send and the ARP step depend on. Example: Tcp with an empty IP
        /// string runs as Multicast.
        /// </summary>
        public void PrePrepareExecute(ExecutionProtocol protocol, string nonMultiCastIp, bool useAcks = false)
        {
            if (!string.IsNullOrEmpty(nonMultiCastIp))
            {
                nonMulticastDestination = new IPEndPoint(IPAddress.Parse(nonMultiCastIp), multicastPort);
                this.protocol = protocol;
            }
            else
            {
                this.protocol = ExecutionProtocol.Multicast;
            }
            this.useAcks = useAcks;
        }

        /// <summary>
        /// Skips the SendARP step that PrepareExecute runs for command 1 over Udp or Tcp.
        /// </summary>
        public bool OmitArp {get;set;}

        /// <summary>
        /// Seconds a started command that restarts itself (AutoRestart) keeps running; 0 runs until Stop.
        /// </summary>
        public int LifeSpan { get; set; }

        /// <summary>
        /// Starts the command, also again after Stop; with AutoRestart it then repeats until Stop or until its LifeSpan
        /// has passed.
        /// </summary>
        public void Start()
        {
            // Restarts the life span clock; if OnStop ended an earlier life span by turning
            // AutoRestart off, it is turned back on here.
            lock (SyncRoot)
            {
                startTime = DateTime.Now;
                if (lifeSpanEnded)
                {
                    lifeSpanEnded = false;
                    AutoRestart = true;
                }
            }
            Execute();
        }

        /// <summary>
        /// Prepares the execution.
        /// </summary>
        /// <remarks>
        /// Called from: Execute() not MT save
        /// </remarks>
        protected override void PrepareExecute()
        {
            base.PrepareExecute();
            // Earlier results are cleared under SyncRoot because replies are written under the
            // same lock from the handlers' threads.
            lock (SyncRoot)
            {
                // clear information of prev execution
                if (receivedData != null) receivedData.Clear();
                if (receivedErrors != null) receivedErrors.Clear();
            }

            // prepare
            Debug.Assert(sendHeader != null);

            // Debug.Assert checks only in debug builds; in a release build a null SendHeader fails
            // here with NullReferenceException. The header is stamped with this command's number
            // and version on every run.
            sendHeader.Command = Cmd;
            sendHeader.CommandVersion = Version;

            // Handlers must be chosen before subscribing; the subscription is skipped while the
            // flag shows this command is still subscribed.
            segmentHandlers = GetSegmentHandlers(ipAddresses);
            AttachSegmentHandlerEvents();

            // Only for command 1 sent directly: the ARP lookup for the destination runs before
            // anything is sent, and neither the returned MAC nor the status code is read.
            if ((protocol == ExecutionProtocol.Udp || protocol == ExecutionProtocol.Tcp) && Cmd == 1 && !OmitArp)
            {
                byte[] macAddr = new byte[6];
                int addrLen = macAddr.Length;
                try
                {
                    // BitConverter reads the four address bytes in the machine's byte order, which
                    // on little-endian hardware leaves them in network order as SendARP expects; a
                    // source address of zero lets the system pick the adapter.
                    SendARP(BitConverter.ToUInt32(nonMulticastDestination.Address.GetAddressBytes(), 0), 0, macAddr, ref addrLen);
                }
                catch (Exception e)
                {
                    // Exceptions, such as the DLL not being found, are only logged, and the
                    // command goes on.
                    MulticastLogger.Log(MessageType.Error, 
                        GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        "SendARP triggered exception: " + e.Message,
                        20, null);
                }
            } 
        }


        /// <summary>
        /// The execution progressed if the segment handler reported an progress
        /// </summary>
        private void SegmentHandler_SegmentProgress(object sender, ProgressChangedEventArgs e)
        {
            // Converts the handler's percentage to a fraction, so 50 becomes 0.5.
            OnProgress(e.ProgressPercentage / 100.0, String.Empty);
        }

        /// <remarks>Called from SegmentHandler.ReceiveCallback (MT)</remarks>
        private void SegmentHandlerOnTimeoutReceived(object sender, EventArgs e)
        {
            // The UDP handler is shared, so a timeout for a request that none of this command's
            // handlers holds belongs to another command and is dropped. Senders that aren't a
            // Request, and all Multicast and Tcp timeouts, are passed on.
            if (protocol == ExecutionProtocol.Udp)
            {
                var request = sender as Request;
                if (request != null)
                {
                    var received = false;
                    // The assignment inside the condition keeps the last result, so received is
                    // true only when the loop stopped on a match.
                    foreach (var handler in segmentHandlers) if (received = handler.Requests.Contains(request)) break;
                    if (!received)
                    {
                        MulticastLogger.Log(MessageType.Error, 
                            GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            "Ignored a packet timeout from unknown request.",
                            20, null);
                        return;
                    }
                }
            }
            MulticastLogger.Log(MessageType.Error, 
                GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                "No acknowledge packet received - got a packet timeout.",
                20, null);

            OnTimeout();
        }


        /// <summary>
        /// Called when a datagram was received.
        /// </summary>
        /// <remarks>
        /// Called from SegmentHandler.HandleReceive() not MT save.
        /// </remarks>
        private void SegmentHandler_DataReceived(object sender, SegmentHandlerEventArgs e)
        {
            // this should not happen
            // somebody planned a wrong execution order
            // segmentHandler.DataReceived events are not properly unregistered
            lock (SyncRoot)
            {
                // Drops replies that arrive after the command has finished and replies for any
                // header other than the one this command sent, compared by reference.
                if (State != CommandState.Busy) return;
                if (sendHeader != e.SentHeader) return;

                // A reply is then kept only if its command number is compatible and its header
                // name matches exactly.
                if (!sendHeader.IsCommandCompatible(e.SegmentData.Header.Command))
                {
                    string logMessage = string.Format("The received protocol command {0} does not correspond to the sent command {1} ...  packet discarded.", e.SegmentData.Header.Command, sendHeader.Command.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    MulticastLogger.Log(MessageType.Information,
                        GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        logMessage,
                        21, null);
                    return;
                }

                if (e.SegmentData.Header.Name != sendHeader.Name)
                {
                    string wrongName = e.SegmentData.Header == null ? "" : e.SegmentData.Header.Name;

                    string logMessage = string.Format("The protocol headers name does not fit (expected '{0}', received '{1}' ... packet discarded.", sendHeader.Name, wrongName);

                    MulticastLogger.Log(MessageType.Information, 
                        GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        logMessage,
                        1, null);
                    return;
                }

                // CommandData keeps the received segment together with the sent header, for the
                // derived class and for the result arrays.
                CommandData commandData = new CommandData(e.SegmentData, sendHeader);

                // response received 
                if (commandData.Header.ErrorCode < 0)
                {
                    // negative response => error
                    if (receivedErrors == null) receivedErrors = new Dictionary<string, CommandData>();
                    // Only a negative ErrorCode counts as an error reply; zero or a positive code
                    // goes to receivedData.
                    receivedErrors[commandData.Header.UniqueDeviceIdentifier] = commandData;
                    MulticastLogger.Log(MessageType.Error, 
                        GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        string.Format("Received an error '{0}' from '{1}', therefore the command was not successfull.",
                            commandData.Error.ErrorDescription, commandData.RemoteEndPoint),
                        20, null);

                    OnErrorResponse(commandData);
                }
                else
                {
                    // positive response
                    if (receivedData == null) receivedData = new Dictionary<string, CommandData>();
                    receivedData[commandData.Header.UniqueDeviceIdentifier] = commandData;

                    OnCommandResponse(commandData);
                }

                // if the header is broadcasted then we received a response,
                // otherwise (the commands was directed) we can terminate
                if (sendHeader.IsDirected() && !AutoRestart)
                {
                    // A directed header ends the run on its first reply, with Successfull or
                    // ErrorResponse depending on the code; a broadcast header, or a command with
                    // AutoRestart, keeps collecting replies.
                    State = commandData.Header.ErrorCode < 0 ? CommandState.ErrorResponse : CommandState.Successfull;
                    base.Stop();
                    base.OnProgress();
                }
            }
        }

        /// <summary>
        /// WorkUps data from received device information.
        /// </summary>
        /// <param name="segmentHandler">Segment handler which will be asked for file.</param>
        /// <param name="commandData">The commandData for which the file will be asked, new commandData, if no commandData is set.</param>
        protected ProtocolDefinitions.Error WorkUpReadFile(SegmentHandler segmentHandler, CommandData commandData, out byte[] readFile)
        {
            // The file comes from the header's parsing of the reply data; when that parse returns
            // null, readFile stays null and the result is ReadFilePacketIsWrong, otherwise it is
            // Ok.
            readFile = commandData.Header.GetReadFileData(commandData.Data);
            if (readFile != null)
            {
                MulticastLogger.Log(MessageType.Error, 
                    GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    string.Format("Received the readfile response from {0}.", commandData.RemoteEndPoint), 
                    0, null);
                return ProtocolDefinitions.Error.Ok;
            }
            else
            {
                // this should not happen
                MulticastLogger.Log(MessageType.Error, 
                    GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    string.Format("Received the readfile response from {0}, but the data packet is wrong (size).).", commandData.RemoteEndPoint), 
                    16, null);
                return ProtocolDefinitions.Error.ReadFilePacketIsWrong;
            }
        }

        #endregion initialization

        #region General and device information return values


        /// <summary>
        /// The command response was directed and we received a positive response.
        /// </summary>
        /// <remarks>Called from SegmentHandler_DataReceived() i.e. MT</remarks>
        protected virtual void OnCommandResponse(CommandData commandData)
        {

        }

        /// <summary>
        /// The command was directed and we received an error.
        /// </summary>
        /// <remarks>Called from SegmentHandler_DataReceived() i.e. MT</remarks>
        protected virtual void OnErrorResponse(CommandData commandData)
        {

        }

        /// <summary>
        /// Returns received data
        /// </summary>
        public CommandData[] ReceivedData
        {
            get
            {
                lock (SyncRoot)
                {
                    // Returns a new copy made under SyncRoot, so callers can iterate it while
                    // replies keep arriving; before the first reply the array is empty.
                    if (receivedData == null) return new CommandData[0];
                    CommandData[] result = new CommandData[receivedData.Count];
                    receivedData.Values.CopyTo(result, 0);
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns received errors
        /// </summary>
        public CommandData[] ReceivedErrors
        {
            get {
                lock (SyncRoot)
                {
                    // Same snapshot rule as ReceivedData.
                    if (receivedErrors == null) return new CommandData[0];
                    CommandData[] result = new CommandData[receivedErrors.Count];
                    receivedErrors.Values.CopyTo(result, 0);
                    return result;
                }
            }
        }

        #endregion General and device information return values
        public IPAddress[] IPAddresses
        {
            get { return ipAddresses; }
            set
            {
                CheckNotBusyState();
                ipAddresses = value;
            }
        }

        /// <summary>
        /// Removes the three subscriptions that AttachSegmentHandlerEvents added; OnStop calls it,
        /// so replies that arrive after stopping no longer reach this command.
        /// </summary>
        private void DetachSegmentHandlerEvents()
        {
            if (segmentHandlers != null && segmentHandlerEventsAttached)
            {
                foreach (SegmentHandler handler in segmentHandlers)
                {
                    handler.DataReceived -= SegmentHandler_DataReceived;
                    handler.TimeoutReceived -= SegmentHandlerOnTimeoutReceived;
                    handler.SegmentProgress -= SegmentHandler_SegmentProgress;
                }
                segmentHandlerEventsAttached = false;
            }
        }

        private void AttachSegmentHandlerEvents()
        {
            if (segmentHandlers != null && !segmentHandlerEventsAttached)
            {
                foreach (SegmentHandler handler in segmentHandlers)
                {
                    handler.DataReceived += SegmentHandler_DataReceived;
                    handler.TimeoutReceived += SegmentHandlerOnTimeoutReceived;
                    handler.SegmentProgress += SegmentHandler_SegmentProgress;
                }
                segmentHandlerEventsAttached = true;
            }
        }

        /// <summary>
        /// Applied to every handler at each Send.
        /// </summary>
        protected int TTL
        {
            get { return ttl; }
            set
            {
                CheckNotBusyState();
                ttl = value;
            }
        }

        /// <summary>
        /// Gets or sets the hw typ id of the send packet.
        /// </summary>
        /// <remarks>
        /// This field is used to filter slaves.
        /// </remarks>
        public uint HardwareType
        {
            get { return hardwareType; }
            set
            {
                CheckNotBusyState();
                hardwareType = value;
            }
        }

        public DataReader SendData
        {
            get
            {
                return sendData;
            }
            set
            {
                CheckNotBusyState();
                sendData = value;
            }
        }

        protected MessageHandler MessageHandler
        {
            get { return messageHandler; }
        }

        /// <summary>
        /// Each send, retries included, gets a new packet id and then goes out through every chosen
        /// handler. Multicast sends to the group, while Udp and Tcp send to the destination set by
        /// PrePrepareExecute. With no handlers the loop sends nothing.
        /// </summary>
        protected override void Send()
        {
            sendHeader.CreateNewPacketId();
            foreach (ClientSegmentHandler h in segmentHandlers)
            {
                h.TTL = TTL;
                switch (protocol)
                {
                    case ExecutionProtocol.Multicast:
                        h.SendToMultiCastGroup(sendHeader, SendData, useAcks, Timeout);
                        break;
                    case ExecutionProtocol.Udp:
                    case ExecutionProtocol.Tcp:
                        h.SendTo(nonMulticastDestination, sendHeader, SendData, useAcks, Timeout);
                        break;
                }
            }             
        }


        #region event Handling

        /// <summary>
        /// Log messages.
        /// </summary>
        /// <param name="layer">The layer.</param>
        /// <param name="function">The function.</param>
        /// <param name="message">The message.</param>
        /// <remarks>This should only be called from MulticastCommand, because it uses sendHeader.</remarks>
        private void LogMessage(string layer, string function, string message)
        {
            Debug.Assert(sendHeader != null);

            Type type = GetType();

            // Builds one tab-separated line: layer, function, message, the command number and the
            // command's type, then the destination id and the packet id in hex; the line is always
            // queued as MessageType.Error.
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t').Append(message);
            stringBuilder.Append(" ").Append(sendHeader.Command).Append(" = '");
            stringBuilder.Append(type.Namespace).Append('/').Append(type.Name).Append("'\t\t\t\t\t");

            MulticastLogger.AppendHexString(stringBuilder, sendHeader.DestinationId, true);
            stringBuilder.Append("\t").AppendFormat("{0:x}", sendHeader.Id);

            MessageHandler.AddMessage(MessageType.Error, stringBuilder.ToString());
        }


        /// <summary>
        /// Called from Command before the next invokation should be executed.
        /// </summary>
        protected override void OnBeforeRetryOrTimeout()
        {
            // A retry is logged only for a command without AutoRestart that hasn't timed out. Each
            // handler is then told the current header is finished, and the next Send gives the
            // header a new packet id.
            if (!AutoRestart && State != CommandState.Timeout) LogMessage(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Retry command");
            base.OnBeforeRetryOrTimeout();
            foreach (var segmentHandler in segmentHandlers)
                segmentHandler.Finished(SendHeader);
            
        }

        protected override void OnExecute()
        {
            LogMessage(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Execute command");
            base.OnExecute();
        }

        protected override void OnFinished(CommandState state)
        {
            LogMessage(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Finished command");
            base.OnFinished(state);
        }

        protected override void OnStop()
        { 
            LogMessage(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "OnStop command");
            base.OnStop();

            // Each handler is told the header is finished, and then this command unsubscribes. The
            // handlers stay open because multicast and UDP handlers are shared; only the TCP
            // handler is closed.
            if (segmentHandlers != null)
            {
                foreach (ClientSegmentHandler h in segmentHandlers)
                    if (sendHeader != null) h.Finished(sendHeader);

                DetachSegmentHandlerEvents();
            }

            // The connection of a TCP command ends with the command.
            if (tcpSegmentHandler != null)
            {
                // Disposing the TCP handler ends the connection.
                tcpSegmentHandler.Dispose();
                tcpSegmentHandler = null;
            }

            // A started command that restarts itself ends when its life span has passed.
            if (AutoRestart && LifeSpan > 0 && (DateTime.Now - startTime).TotalSeconds >= LifeSpan)
            {
                // Example: with LifeSpan 60, a stop 61 seconds after Start turns AutoRestart off
                // and marks the span as ended; with LifeSpan 0 the check is skipped.
                AutoRestart = false;
                lifeSpanEnded = true;
            }
        }
        #endregion event Handling
    }
}
