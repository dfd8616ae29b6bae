// Stand-in for an ENGT gateway's network side (TCP, loopback only): takes the ENGT frames that the native stack stand-in
// (stubs/LibEngtStandIn) sends, hands their ENGP requests to the AP system behind it and sends the responses back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EngtGatewayStandIn
{
    /// <summary>
    /// ENGT frame (little endian): "ENGT", kind (1 request, 2 response), 0, session u16, payload type u16, hop count u16,
    /// hops (u16 each), payload length u16, payload. Hop 1 is the gateway itself, hop 2 the AP address of a module behind
    /// it. A request with ENGP payload (type 1) is answered with an ENGP response (type 2); a request that can't be
    /// routed or read is answered with an ENGT status payload (type 0xFF, status u16).
    /// ENGP frame: version text ("BIN/1.1" + NUL), state u8 (1 request, 2 response), ack u8, package id u32, method data
    /// length u32, method target subsystem u16, method id u32, target instance u16, block count u32, method data.
    /// </summary>
    public sealed class EngtGateway : IDisposable
    {
        public const ushort PayloadEngpRequest = 0x01;
        public const ushort PayloadEngpResponse = 0x02;
        public const ushort PayloadEngtStatus = 0xFF;
        public const ushort StatusUnknownHop = 0x2;
        public const ushort StatusMalformedRequest = 0x4;
        public const ushort StatusUnknownPayload = 0xA;

        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private Thread _acceptThread;
        private volatile bool _stopped;

        public EngtGateway(ApSystem system, int port)
            : this(system, port, IPAddress.Loopback)
        {
        }

        /// <summary>
        /// A gateway listening on another loopback address (a device found at that address).
        /// </summary>
        public EngtGateway(ApSystem system, int port, IPAddress address)
        {
            System = system ?? throw new ArgumentNullException(nameof(system));
            _listener = new TcpListener(address, port);
        }

        public ApSystem System { get; }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "ENGT gateway stand-in" };
            _acceptThread.Start();
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Stop();
            lock (_clients)
            {
                foreach (var client in _clients)
                {
                    client.Close();
                }
                _clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (!_stopped)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                client.NoDelay = true;
                lock (_clients)
                {
                    _clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "ENGT gateway stand-in client" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                while (!_stopped)
                {
                    var head = ReadExactly(stream, 12);
                    if (head == null)
                    {
                        return;
                    }
                    if (Encoding.ASCII.GetString(head, 0, 4) != "ENGT")
                    {
                        return;   // not ENGT: the byte stream can't be resynchronised
                    }

                    var session = BitConverter.ToUInt16(head, 6);
                    var payloadType = BitConverter.ToUInt16(head, 8);
                    var hopCount = BitConverter.ToUInt16(head, 10);
                    var hopBytes = ReadExactly(stream, 2 * hopCount + 2);
                    if (hopBytes == null)
                    {
                        return;
                    }
                    var hops = new ushort[hopCount];
                    for (var i = 0; i < hopCount; i++)
                    {
                        hops[i] = BitConverter.ToUInt16(hopBytes, 2 * i);
                    }
                    var payloadLength = BitConverter.ToUInt16(hopBytes, 2 * hopCount);
                    var payload = ReadExactly(stream, payloadLength);
                    if (payload == null)
                    {
                        return;
                    }

                    var response = HandleRequest(head[4], hops, payloadType, payload, out var responseType);
                    var frame = CreateFrame(session, responseType, hops, response);
                    lock (stream)
                    {
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (_clients)
                {
                    _clients.Remove(client);
                }
                client.Close();
            }
        }

        private byte[] HandleRequest(byte kind, ushort[] hops, ushort payloadType, byte[] payload, out ushort responseType)
        {
            responseType = PayloadEngtStatus;
            if (kind != 1 || hops.Length == 0)
            {
                return BitConverter.GetBytes(StatusMalformedRequest);
            }
            if (payloadType != PayloadEngpRequest)
            {
                return BitConverter.GetBytes(StatusUnknownPayload);
            }

            ApModule device;
            if (hops.Length == 1)
            {
                device = System.Gateway;
            }
            else if (hops.Length == 2)
            {
                device = System.FindModule(hops[1]);
            }
            else
            {
                device = null;
            }
            if (device == null)
            {
                return BitConverter.GetBytes(StatusUnknownHop);
            }

            var request = EngpFrame.TryParse(payload);
            if (request == null)
            {
                return BitConverter.GetBytes(StatusMalformedRequest);
            }

            responseType = PayloadEngpResponse;
            return System.Handle(device, request).ToBytes();
        }

        private static byte[] CreateFrame(ushort session, ushort payloadType, ushort[] hops, byte[] payload)
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(Encoding.ASCII.GetBytes("ENGT"));
                w.Write((byte)2);
                w.Write((byte)0);
                w.Write(session);
                w.Write(payloadType);
                w.Write((ushort)hops.Length);
                foreach (var hop in hops)
                {
                    w.Write(hop);
                }
                w.Write((ushort)payload.Length);
                w.Write(payload);
                w.Flush();
                return ms.ToArray();
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }
    }

    /// <summary>
    /// One ENGP frame: header fields and method data (see <see cref="EngtGateway"/> for the layout).
    /// </summary>
    public sealed class EngpFrame
    {
        public const byte StateRequest = 1;
        public const byte StateResponse = 2;

        public string Version { get; set; }
        public byte State { get; set; }
        public byte Ack { get; set; }
        public uint PackageId { get; set; }
        public ushort SubSystem { get; set; }
        public uint MethodId { get; set; }
        public ushort Instance { get; set; }
        public uint BlockCount { get; set; }
        public byte[] Data { get; set; } = new byte[0];

        public static EngpFrame TryParse(byte[] bytes)
        {
            var end = Array.IndexOf(bytes, (byte)0);
            if (end < 0 || bytes.Length < end + 1 + 22)
            {
                return null;
            }

            var frame = new EngpFrame { Version = Encoding.ASCII.GetString(bytes, 0, end) };
            var i = end + 1;
            frame.State = bytes[i++];
            frame.Ack = bytes[i++];
            frame.PackageId = BitConverter.ToUInt32(bytes, i); i += 4;
            var length = BitConverter.ToUInt32(bytes, i); i += 4;
            frame.SubSystem = BitConverter.ToUInt16(bytes, i); i += 2;
            frame.MethodId = BitConverter.ToUInt32(bytes, i); i += 4;
            frame.Instance = BitConverter.ToUInt16(bytes, i); i += 2;
            frame.BlockCount = BitConverter.ToUInt32(bytes, i); i += 4;
            if (bytes.Length - i != length)
            {
                return null;
            }
            frame.Data = new byte[length];
            Array.Copy(bytes, i, frame.Data, 0, length);
            return frame;
        }

        /// <summary>
        /// The response to this request: same version, package id, method address and block count.
        /// </summary>
        public EngpFrame Reply(byte ack, byte[] data, uint? blockCount = null)
        {
            return new EngpFrame
            {
                Version = Version,
                State = StateResponse,
                Ack = ack,
                PackageId = PackageId,
                SubSystem = SubSystem,
                MethodId = MethodId,
                Instance = Instance,
                BlockCount = blockCount ?? BlockCount,
                Data = data ?? new byte[0]
            };
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(Encoding.ASCII.GetBytes(Version));
                w.Write((byte)0);
                w.Write(State);
                w.Write(Ack);
                w.Write(PackageId);
                w.Write((uint)Data.Length);
                w.Write(SubSystem);
                w.Write(MethodId);
                w.Write(Instance);
                w.Write(BlockCount);
                w.Write(Data);
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}
