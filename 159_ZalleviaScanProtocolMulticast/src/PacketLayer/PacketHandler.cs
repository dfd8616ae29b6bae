// The packet layer (PacketData, PacketHandler, ClientPacketHandler) that IPacketHandler, ClientSegmentHandler and
// MulticastLogger use. A packet is one datagram: header + data.
using System;
using System.Collections.Generic;
using System.Net;
using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;

namespace Zallevia.Scan.Protocol.Multicast.PacketLayer
{
    public class PacketData
    {
        public PacketData(RawSocketData socketData, IHeader header, byte[] data)
        {
            SocketData = socketData;
            Header = header;
            Data = data ?? new byte[0];
        }

        public RawSocketData SocketData { get; private set; }

        public IHeader Header { get; private set; }

        public byte[] Data { get; private set; }

        public EndPoint RemoteEndPoint => SocketData?.RemoteEndPoint;

        public IPAddress IPAddressBounded => SocketData?.IPAddressBounded;

        public DateTime CreateTime => SocketData?.CreateTime ?? DateTime.Now;
    }

    /// <summary>
    /// Sends headers with data over a MulticastSocket and turns received datagrams into packets (generic or SBOx header).
    /// </summary>
    public class PacketHandler : IPacketHandler
    {
        public delegate void DataReceivedEventHandler(object sender, PacketData data);

        private static readonly IHeader[] KnownHeaders = { new Packet.Generic.Header(), new Packet.SBOx.Header() };

        private MulticastSocket socket;
        private readonly IPAddress localIPAddress;

        public PacketHandler(IPAddress localIPAddress, IPAddress multicastIPAddress, int port, int bufferSize)
        {
            this.localIPAddress = localIPAddress;
            try
            {
                socket = new MulticastSocket(localIPAddress, multicastIPAddress, port, bufferSize);
                socket.DataReceived += SocketDataReceived;
            }
            catch (Exception ex)
            {
                MulticastLogger.Log(MessageType.Error, GetType().Name, "ctor", string.Format("Socket creation failed for {0}: {1}", localIPAddress, ex.Message), 22, ex);
                socket = null;
            }
        }

        public event DataReceivedEventHandler DataReceived;

        public bool IsValid => socket != null && !ReInitialize;

        public bool ReInitialize { get; set; }

        public IPAddress IPAddressBounded => socket?.IPAddressBounded ?? localIPAddress;

        public Queue<Message> MessageQueue { set { if (socket != null) socket.MessageQueue = value; } }

        public int TTL
        {
            get { return socket?.TTL ?? 0; }
            set { if (socket != null) socket.TTL = value; }
        }

        public bool EnableDebugConsoleOutput { get; set; }

        private void SocketDataReceived(object sender, SocketEventArgs e)
        {
            foreach (var template in KnownHeaders)
            {
                byte[] remaining;
                var header = template.GetHeader(e.SocketData.Data, out remaining);
                if (header == null)
                    continue;
                var packet = new PacketData(e.SocketData, header, remaining);
                MulticastLogger.Log(MessageType.Debug, GetType().Name, "SocketDataReceived", "Packet received", packet);
                DataReceived?.Invoke(this, packet);
                return;
            }
            MulticastLogger.Log(MessageType.Debug, GetType().Name, "SocketDataReceived", "Unknown datagram dropped", e.SocketData);
        }

        /// <summary>
        /// Sends header + data; the header's data length is set first. A null destination is the multicast group.
        /// </summary>
        public int Send(IPEndPoint destination, IHeader header, byte[] data)
        {
            header.SetDataLength((uint)(data?.Length ?? 0));
            return SendRaw(destination, header, data);
        }

        public int SendRaw(IPEndPoint destination, IHeader header, byte[] data)
        {
            if (socket == null)
                return 0;
            var headerBytes = (byte[])header.NativeData;
            var datagram = new byte[headerBytes.Length + (data?.Length ?? 0)];
            Buffer.BlockCopy(headerBytes, 0, datagram, 0, headerBytes.Length);
            if (data != null)
                Buffer.BlockCopy(data, 0, datagram, headerBytes.Length, data.Length);
            return socket.SendTo(datagram, destination);
        }

        public void Finished(IHeader sentHeader)
        {
        }

        public void Start()
        {
            socket?.Start();
        }

        public void Stop()
        {
            socket?.Stop();
        }

        public void Dispose()
        {
            if (socket == null)
                return;
            socket.DataReceived -= SocketDataReceived;
            socket.Dispose();
            socket = null;
        }
    }

    public class ClientPacketHandler : PacketHandler
    {
        public ClientPacketHandler(IPAddress localIPAddress, IPAddress multicastIPAddress, int port, int bufferSize)
            : base(localIPAddress, multicastIPAddress, port, bufferSize)
        {
        }
    }
}
