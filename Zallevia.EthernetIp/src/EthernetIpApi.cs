using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.EthernetIp.Encapsulation;

namespace Zallevia.EthernetIp
{
    /// <summary>
    /// EtherNet/IP over the encapsulation protocol: ListIdentity by UDP, sessions on TCP (RegisterSession,
    /// UnRegisterSession) and unconnected explicit messages (SendRRData) with the CIP services Get_Attribute_Single
    /// and Set_Attribute_Single.
    /// </summary>
    public class EthernetIpApi : IEthernetIpApi, IDisposable
    {
        /// <summary>The encapsulation port of EtherNet/IP (TCP and UDP).</summary>
        public const int DefaultPort = 44818;

        private const ushort ListIdentityCommand = 0x63;
        private const ushort RegisterSessionCommand = 0x65;
        private const ushort UnRegisterSessionCommand = 0x66;
        private const ushort SendRRDataCommand = 0x6F;
        private const byte GetAttributeSingleService = 0x0E;
        private const byte SetAttributeSingleService = 0x10;
        private const int HeaderLength = 24;

        private readonly int _port;
        private readonly ConcurrentDictionary<string, Session> _sessions = new ConcurrentDictionary<string, Session>();

        public EthernetIpApi()
            : this(DefaultPort)
        {
        }

        /// <summary>
        /// Uses another port than the protocol's for every request (a device answering on another port).
        /// </summary>
        public EthernetIpApi(int port)
        {
            _port = port;
        }

        public event EventHandler<CipIdentityItemEventArgs> IdentityDiscovered;

        public async Task<List<CipIdentityItem>> ListIdentityAsync(IPAddress[] broadcastAddresses, CancellationToken ct, int timeoutMs)
        {
            var items = new List<CipIdentityItem>();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)) { EnableBroadcast = true })
            {
                var request = BuildHeader(ListIdentityCommand, 0, 0);
                foreach (var address in broadcastAddresses ?? new IPAddress[0])
                {
                    await udp.SendAsync(request, request.Length, new IPEndPoint(address, _port)).ConfigureAwait(false);
                }

                var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                while (true)
                {
                    ct.ThrowIfCancellationRequested();
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        break;
                    var receive = udp.ReceiveAsync();
                    var first = await Task.WhenAny(receive, Task.Delay(left, ct)).ConfigureAwait(false);
                    if (first != receive)
                    {
                        ct.ThrowIfCancellationRequested();
                        break;
                    }

                    var reply = receive.Result;
                    foreach (var item in ParseListIdentity(reply.Buffer, reply.RemoteEndPoint.Address))
                    {
                        items.Add(item);
                        IdentityDiscovered?.Invoke(this, new CipIdentityItemEventArgs(item));
                    }
                }
            }

            return items;
        }

        public async Task<string> RegisterSessionAsync(string ipAddress)
        {
            var client = new TcpClient();
            try
            {
                await client.ConnectAsync(IPAddress.Parse(ipAddress), _port).ConfigureAwait(false);
                var stream = client.GetStream();
                // protocol version 1, no options
                var reply = await ExchangeAsync(stream, BuildHeader(RegisterSessionCommand, 0, 4), new byte[] { 1, 0, 0, 0 }).ConfigureAwait(false);
                uint handle = BitConverter.ToUInt32(reply.Header, 4);
                var key = ipAddress + "#" + handle;
                _sessions[key] = new Session(client, handle);
                return key;
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        public async Task UnRegisterSessionAsync(string sessionKey)
        {
            if (!_sessions.TryRemove(sessionKey, out var session))
                return;
            try
            {
                // The device answers nothing; it closes the connection.
                var header = BuildHeader(UnRegisterSessionCommand, session.Handle, 0);
                await session.Client.GetStream().WriteAsync(header, 0, header.Length).ConfigureAwait(false);
            }
            finally
            {
                session.Client.Close();
            }
        }

        public Task<byte[]> GetAttributeSingleAsync(string sessionKey, int classId, int instanceId, int attributeId)
        {
            return SendRequestAsync(sessionKey, GetAttributeSingleService, classId, instanceId, attributeId, new byte[0]);
        }

        public async Task SetAttributeSingleAsync(string sessionKey, int classId, int instanceId, int attributeId, byte[] value)
        {
            await SendRequestAsync(sessionKey, SetAttributeSingleService, classId, instanceId, attributeId, value ?? new byte[0]).ConfigureAwait(false);
        }

        public void Dispose()
        {
            foreach (var key in _sessions.Keys)
            {
                if (_sessions.TryRemove(key, out var session))
                    session.Client.Close();
            }
        }

        /// <summary>
        /// Sends one CIP request as unconnected data of a SendRRData command and returns the reply's data; a general
        /// status other than 0 ends in a <see cref="CipException"/>.
        /// </summary>
        private async Task<byte[]> SendRequestAsync(string sessionKey, byte service, int classId, int instanceId, int attributeId, byte[] requestData)
        {
            if (!_sessions.TryGetValue(sessionKey, out var session))
                throw new InvalidOperationException("The EtherNet/IP session '" + sessionKey + "' is not registered.");

            var path = new List<byte>();
            AddSegment(path, 0x20, classId);
            AddSegment(path, 0x24, instanceId);
            AddSegment(path, 0x30, attributeId);
            var cip = new List<byte> { service, (byte)(path.Count / 2) };
            cip.AddRange(path);
            cip.AddRange(requestData);

            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(0u));            // interface handle: CIP
            data.AddRange(BitConverter.GetBytes((ushort)10));    // timeout in seconds
            data.AddRange(BitConverter.GetBytes((ushort)2));     // item count
            data.AddRange(BitConverter.GetBytes((ushort)0));     // null address item
            data.AddRange(BitConverter.GetBytes((ushort)0));
            data.AddRange(BitConverter.GetBytes((ushort)0xB2));  // unconnected data item
            data.AddRange(BitConverter.GetBytes((ushort)cip.Count));
            data.AddRange(cip);

            Reply reply;
            await session.Lock.WaitAsync().ConfigureAwait(false);
            try
            {
                reply = await ExchangeAsync(session.Client.GetStream(), BuildHeader(SendRRDataCommand, session.Handle, data.Count), data.ToArray()).ConfigureAwait(false);
            }
            finally
            {
                session.Lock.Release();
            }

            // interface handle (4), timeout (2), item count (2), then the items
            var body = reply.Data;
            int itemCount = BitConverter.ToUInt16(body, 6);
            int p = 8;
            for (int i = 0; i < itemCount; i++)
            {
                ushort type = BitConverter.ToUInt16(body, p);
                int length = BitConverter.ToUInt16(body, p + 2);
                p += 4;
                if (type == 0xB2)
                {
                    // reply service, reserved, general status, size of the additional status in words
                    byte generalStatus = body[p + 2];
                    int additional = body[p + 3] * 2;
                    if (generalStatus != 0)
                        throw new CipException(generalStatus, string.Format("The device refused the request (CIP status 0x{0:X2}).", generalStatus));
                    int start = p + 4 + additional;
                    var result = new byte[length - 4 - additional];
                    Array.Copy(body, start, result, 0, result.Length);
                    return result;
                }
                p += length;
            }

            throw new InvalidDataException("The reply holds no unconnected data item.");
        }

        private static void AddSegment(List<byte> path, byte segmentType, int value)
        {
            if (value <= 0xFF)
            {
                path.Add(segmentType);
                path.Add((byte)value);
            }
            else
            {
                path.Add((byte)(segmentType | 1));
                path.Add(0);
                path.AddRange(BitConverter.GetBytes((ushort)value));
            }
        }

        private static byte[] BuildHeader(ushort command, uint sessionHandle, int dataLength)
        {
            var header = new byte[HeaderLength];
            BitConverter.GetBytes(command).CopyTo(header, 0);
            BitConverter.GetBytes((ushort)dataLength).CopyTo(header, 2);
            BitConverter.GetBytes(sessionHandle).CopyTo(header, 4);
            return header;
        }

        private static async Task<Reply> ExchangeAsync(NetworkStream stream, byte[] header, byte[] data)
        {
            var request = new byte[header.Length + data.Length];
            header.CopyTo(request, 0);
            data.CopyTo(request, header.Length);
            await stream.WriteAsync(request, 0, request.Length).ConfigureAwait(false);

            var replyHeader = await ReadExactlyAsync(stream, HeaderLength).ConfigureAwait(false);
            int length = BitConverter.ToUInt16(replyHeader, 2);
            uint status = BitConverter.ToUInt32(replyHeader, 8);
            var replyData = await ReadExactlyAsync(stream, length).ConfigureAwait(false);
            if (status != 0)
                throw new CipException((int)status, string.Format("The device refused the encapsulation command (status 0x{0:X4}).", status));
            return new Reply(replyHeader, replyData);
        }

        private static async Task<byte[]> ReadExactlyAsync(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = await stream.ReadAsync(buffer, read, count - read).ConfigureAwait(false);
                if (n == 0)
                    throw new IOException("The device closed the connection.");
                read += n;
            }
            return buffer;
        }

        private static IEnumerable<CipIdentityItem> ParseListIdentity(byte[] datagram, IPAddress sender)
        {
            var items = new List<CipIdentityItem>();
            if (datagram.Length < HeaderLength + 2 || BitConverter.ToUInt16(datagram, 0) != ListIdentityCommand)
                return items;
            int count = BitConverter.ToUInt16(datagram, HeaderLength);
            int p = HeaderLength + 2;
            for (int i = 0; i < count && p + 4 <= datagram.Length; i++)
            {
                ushort type = BitConverter.ToUInt16(datagram, p);
                int length = BitConverter.ToUInt16(datagram, p + 2);
                if (p + 4 + length > datagram.Length)
                    break;
                if (type == CipIdentityItem.TypeId)
                    items.Add(CipIdentityItem.Parse(datagram, p + 4, length, sender));
                p += 4 + length;
            }
            return items;
        }

        private sealed class Session
        {
            public Session(TcpClient client, uint handle)
            {
                Client = client;
                Handle = handle;
            }

            public TcpClient Client { get; }

            public uint Handle { get; }

            public SemaphoreSlim Lock { get; } = new SemaphoreSlim(1, 1);
        }

        private sealed class Reply
        {
            public Reply(byte[] header, byte[] data)
            {
                Header = header;
                Data = data;
            }

            public byte[] Header { get; }

            public byte[] Data { get; }
        }
    }

    /// <summary>
    /// A request a device refused, with its status.
    /// </summary>
    public class CipException : Exception
    {
        public CipException(int status, string message)
            : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }
}
