// Stand-in for an IO-Link master's SMI service (TCP): answers SMI read and write requests from a
// small variable store of its own. Loopback only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SmiMasterStandIn
{
    /// <summary>
    /// Frames (big-endian): size u16 (whole frame), device address (4 x u32 levels, u8 port),
    /// service u16, then index u16 + subindex u8. ReadReq (0x000b) is answered with ReadRes
    /// (0x800b): address, result (type u16, value u16), length u16, data. WriteReq (0x000a) carries
    /// length u16 + data and is answered with WriteRes (0x800a): address, result. Variables are
    /// kept per port, index and subindex; reading one never written gives result value 0x8011
    /// (index not available). Writing a port configuration also sends a StateChanged event
    /// (see PortStateChanged).
    /// </summary>
    public class SmiMaster : IDisposable
    {
        public const ushort IndexNotAvailable = 0x8011;

        private readonly TcpListener _listener;
        private readonly Dictionary<(byte Port, ushort Index, byte SubIndex), byte[]> _variables = new Dictionary<(byte, ushort, byte), byte[]>();
        private readonly object _syncRoot = new object();
        private Thread _acceptThread;

        public SmiMaster(int port) : this(IPAddress.Loopback, port)
        {
        }

        /// <summary>A master on a loopback address of its own (test projects that run at once each take one).</summary>
        public SmiMaster(IPAddress address, int port)
        {
            _listener = new TcpListener(address, port);
        }

        public int RequestCount { get; private set; }

        public void SetVariable(byte port, ushort index, byte subIndex, byte[] data)
        {
            lock (_syncRoot)
            {
                _variables[(port, index, subIndex)] = data;
            }
        }

        public byte[] GetVariable(byte port, ushort index, byte subIndex)
        {
            lock (_syncRoot)
            {
                return _variables.TryGetValue((port, index, subIndex), out var data) ? data : null;
            }
        }

        public void Start()
        {
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "SMI stand-in" };
            _acceptThread.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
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

                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        var sizeBytes = ReadExactly(stream, 2);
                        if (sizeBytes == null)
                        {
                            return;
                        }
                        var size = (sizeBytes[0] << 8) | sizeBytes[1];
                        var body = ReadExactly(stream, size - 2);
                        if (body == null)
                        {
                            return;
                        }
                        var response = Answer(body);
                        if (response != null)
                        {
                            stream.Write(response, 0, response.Length);
                            var stateChanged = PortStateChanged(body);
                            if (stateChanged != null)
                            {
                                stream.Write(stateChanged, 0, stateChanged.Length);
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private byte[] Answer(byte[] body)
        {
            // body: address (17) + service (2) + index (2) + subindex (1) [+ length (2) + data]
            if (body.Length < 22)
            {
                return null;
            }
            var service = (ushort)((body[17] << 8) | body[18]);
            var port = body[16];
            var index = (ushort)((body[19] << 8) | body[20]);
            var subIndex = body[21];
            var output = new MemoryStream();
            output.Write(new byte[2], 0, 2);
            output.Write(body, 0, 17);
            lock (_syncRoot)
            {
                RequestCount++;
                switch (service)
                {
                    case 0x000b:
                        WriteUInt16(output, 0x800b);
                        output.Write(body, 19, 3);
                        if (_variables.TryGetValue((port, index, subIndex), out var data))
                        {
                            WriteUInt16(output, 0x0000);
                            WriteUInt16(output, 0x0000);
                            WriteUInt16(output, (ushort)data.Length);
                            output.Write(data, 0, data.Length);
                        }
                        else
                        {
                            WriteUInt16(output, 0x0000);
                            WriteUInt16(output, IndexNotAvailable);
                            WriteUInt16(output, 0);
                        }
                        break;
                    case 0x000a:
                        var length = (body[22] << 8) | body[23];
                        var value = new byte[length];
                        Array.Copy(body, 24, value, 0, length);
                        _variables[(port, index, subIndex)] = value;
                        WriteUInt16(output, 0x800a);
                        output.Write(body, 19, 3);
                        WriteUInt16(output, 0x0000);
                        WriteUInt16(output, 0x0000);
                        break;
                    default:
                        return null;
                }
            }

            var frame = output.ToArray();
            frame[0] = (byte)(frame.Length >> 8);
            frame[1] = (byte)frame.Length;
            return frame;
        }

        /// <summary>
        /// After a port configuration (0x4003) is written, the port takes the new mode and the
        /// master reports it unsolicited: StateChanged (0x0003) with the port's address, the new
        /// state (mode deactivated 0 -> Deactivated, IO-Link 1/2 -> NoDevice as no device is
        /// attached, digital in 3 -> SioIn, digital out 4 -> SioOut) and the port qualifier
        /// (0x10 port activated, unless deactivated).
        /// </summary>
        private static byte[] PortStateChanged(byte[] body)
        {
            var service = (ushort)((body[17] << 8) | body[18]);
            var index = (ushort)((body[19] << 8) | body[20]);
            if (service != 0x000a || index != 0x4003 || body.Length < 25)
            {
                return null;
            }
            var mode = body[24];
            var state = mode == 0 ? (byte)0x01 : mode == 3 ? (byte)0x05 : mode == 4 ? (byte)0x06 : (byte)0x00;
            var frame = new byte[23];
            frame[1] = 23;
            Array.Copy(body, 0, frame, 2, 17);
            frame[20] = 0x03;
            frame[21] = state;
            frame[22] = mode == 0 ? (byte)0 : (byte)0x10;
            return frame;
        }

        private static void WriteUInt16(Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }
    }
}
