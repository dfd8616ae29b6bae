// The TCP path of the packet layer (ExecutionProtocol.Tcp), beside the datagram PacketHandler.
// The packets of one command go over one connection to the device (its address and the protocol port); each packet is the
// same header + data as a datagram, an answer is read as one header and then the data length that header gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;

namespace Zallevia.Scan.Protocol.Multicast.PacketLayer
{
    public class TcpPacketHandler : IPacketHandler
    {
        private readonly object sync = new object();
        private readonly IPAddress localIPAddress;
        private TcpClient client;
        private IPEndPoint remote;
        private int packetNumber;
        private int ttl;
        private bool disposed;

        /// <param name="localIPAddress">Local address to connect from (null or 0.0.0.0: any).</param>
        /// <param name="connectTimeout">Milliseconds to wait for the connection.</param>
        public TcpPacketHandler(IPAddress localIPAddress, int connectTimeout)
        {
            this.localIPAddress = localIPAddress;
            ConnectTimeout = connectTimeout;
        }

        public event PacketHandler.DataReceivedEventHandler DataReceived;

        public int ConnectTimeout { get; set; }

        public bool IsValid => !disposed && !ReInitialize;

        public bool ReInitialize { get; set; }

        public IPAddress IPAddressBounded
        {
            get
            {
                var c = client;
                var local = c?.Client?.LocalEndPoint as IPEndPoint;
                return local != null ? local.Address : localIPAddress;
            }
        }

        public Queue<Message> MessageQueue { set; private get; }

        public int TTL
        {
            get { return ttl; }
            set
            {
                ttl = value;
                lock (sync)
                    if (client != null && value > 0)
                        client.Client.Ttl = (short)value;
            }
        }

        public bool EnableDebugConsoleOutput { get; set; }

        public int Send(IPEndPoint destination, IHeader header, byte[] data)
        {
            header.SetDataLength((uint)(data?.Length ?? 0));
            return SendRaw(destination, header, data);
        }

        /// <summary>
        /// Writes header + data on the connection to destination (made first when needed). A connection that cannot be
        /// made or written is logged and closed; the packet then counts as lost, as an unanswered datagram.
        /// </summary>
        public int SendRaw(IPEndPoint destination, IHeader header, byte[] data)
        {
            if (destination == null)
            {
                MulticastLogger.Log(MessageType.Error, GetType().Name, "SendRaw", "A TCP packet needs the device address.", 22);
                return 0;
            }
            var headerBytes = (byte[])header.NativeData;
            var packet = new byte[headerBytes.Length + (data?.Length ?? 0)];
            Buffer.BlockCopy(headerBytes, 0, packet, 0, headerBytes.Length);
            if (data != null)
                Buffer.BlockCopy(data, 0, packet, headerBytes.Length, data.Length);
            lock (sync)
            {
                if (disposed)
                    return 0;
                try
                {
                    Connect(destination, header).Write(packet, 0, packet.Length);
                    return packet.Length;
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException)
                {
                    MulticastLogger.Log(MessageType.Error, GetType().Name, "SendRaw",
                        string.Format("TCP connection to {0} failed: {1}", destination, ex.Message), 22, ex);
                    Close();
                    return 0;
                }
            }
        }

        private NetworkStream Connect(IPEndPoint destination, IHeader header)
        {
            if (client != null && client.Connected && destination.Equals(remote))
                return client.GetStream();
            Close();
            var c = localIPAddress == null || localIPAddress.Equals(IPAddress.Any)
                ? new TcpClient(AddressFamily.InterNetwork)
                : new TcpClient(new IPEndPoint(localIPAddress, 0));
            try
            {
                var result = c.BeginConnect(destination.Address, destination.Port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(Math.Max(1, ConnectTimeout)))
                    throw new SocketException((int)SocketError.TimedOut);
                c.EndConnect(result);
                if (ttl > 0)
                    c.Client.Ttl = (short)ttl;
            }
            catch
            {
                c.Close();
                throw;
            }
            client = c;
            remote = destination;
            var template = header;
            new Thread(() => Receive(c, template, destination)) { IsBackground = true, Name = "TcpPacketHandler" }.Start();
            return c.GetStream();
        }

        /// <summary>
        /// Reads answers until the connection ends: a header of the sent kind, then its data length.
        /// </summary>
        private void Receive(TcpClient c, IHeader template, IPEndPoint from)
        {
            var headerLength = ((byte[])template.NativeData).Length;
            try
            {
                var stream = c.GetStream();
                for (;;)
                {
                    var headerBytes = ReadExactly(stream, headerLength);
                    if (headerBytes == null)
                        break;
                    byte[] remaining;
                    var header = template.GetHeader(headerBytes, out remaining);
                    if (header == null)
                    {
                        MulticastLogger.Log(MessageType.Error, GetType().Name, "Receive", string.Format("Unknown data from {0}, connection closed.", from), 21);
                        break;
                    }
                    var data = ReadExactly(stream, (int)header.Length);
                    if (data == null)
                        break;
                    var all = new byte[headerBytes.Length + data.Length];
                    Buffer.BlockCopy(headerBytes, 0, all, 0, headerBytes.Length);
                    Buffer.BlockCopy(data, 0, all, headerBytes.Length, data.Length);
                    var socketData = new RawSocketData(IPAddressBounded, Interlocked.Increment(ref packetNumber), all, all.Length, from);
                    var packet = new PacketData(socketData, header, data);
                    MulticastLogger.Log(MessageType.Debug, GetType().Name, "Receive", "Packet received", packet);
                    DataReceived?.Invoke(this, packet);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
            lock (sync)
            {
                if (client == c)
                    client = null;
            }
            c.Close();
        }

        private static byte[] ReadExactly(Stream stream, int length)
        {
            var buffer = new byte[length];
            var read = 0;
            while (read < length)
            {
                var n = stream.Read(buffer, read, length - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        private void Close()
        {
            client?.Close();
            client = null;
            remote = null;
        }

        public void Finished(IHeader sentHeader)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
            lock (sync)
                Close();
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
                Close();
            }
        }
    }
}
