/*
 * Forwards Profinet DCP discovery and configuration calls to the injected API and adds a small
 * EngP client over TCP port 7507. Every EngP exchange opens a fresh connection and sends a login
 * frame first, then one frame per request. Each frame is a 30-byte header from AddEngPHeader
 * followed by a body whose length the header carries, and SendReceiveFrame sends a frame and
 * collects exactly one reply. Reading reports failures by returning the caller's defaults, while
 * writing lets exceptions reach the caller; both close the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Profinet.DotNet;
using log4net;
using log4net.Core;
using Ping = System.Net.NetworkInformation.Ping;

namespace Zallevia.FunctionTool.DeviceServices.Profinet
{
    public class ProfinetServiceWrapper : IProfinetServiceWrapper
    {
        /// <summary>
        /// Owned by this wrapper: Dispose disposes it, and Init must bind it to an adapter before
        /// ScanAsync, as ProfinetScanService does.
        /// </summary>
        private readonly IDCPApi _api;

        public ProfinetServiceWrapper(IDCPApi api)
        {
            _api = api ?? throw new ArgumentNullException(nameof(api));
        }

        public void Dispose()
        {
            _api.Dispose();
        }

        public void Init(string iface)
        {
            _api.Init(iface);
        }

        public void Close()
        {
            _api.Close();
        }

        public SlaveInfo[] GetSlaveInfos()
        {
            return _api.GetSlaveInfos();
        }

        public Task ScanAsync(int timeout, CancellationToken cancellationToken,
            Action<SlaveInfo> slaveDiscovered)
        {
            return _api.ScanAsync(timeout, cancellationToken, slaveDiscovered);
        }

        public Task SetNetworkSettingsAsync(SlaveInfo targetDevice, IPAddress newIpAddress, IPAddress subnetMask,
            IPAddress gateway, bool permanent, int timeout)
        {
            return _api.SetNetworkSettingsAsync(targetDevice, newIpAddress, subnetMask, gateway, permanent, timeout);
        }

        public Task SetNameAsync(SlaveInfo targetDevice, string newDeviceName, bool permanent,
            int timeout)
        {
            return _api.SetNameAsync(targetDevice, newDeviceName, permanent, timeout);
        }

        public async Task<(int partnumber, int rteConfiguration)> GetEngPDataAsync(SlaveInfo slave,
            int defaultPartnumber, int defaultRteConfiguration, CancellationToken cancellationToken)
        {
            try
            {
                using (var ping = new Ping())
                {
                    // Ping.Send blocks for up to 250 ms before any TCP connection is tried.
                    var reply = ping.Send(slave.Address, 250);
                    if (reply.Status != IPStatus.Success)
                    {
                        // Device is not reachable; return the passed defaults unchanged
                        return (defaultPartnumber, defaultRteConfiguration);
                    }
                }
            }
            catch
            {
                // If anything went wrong during the ping or evaluating the reply, the we also return the passed defaults unchanged
                return (defaultPartnumber, defaultRteConfiguration);
            }

            TcpClient engp = null;

            // Seeded with the defaults and overwritten per successful read, so a failure after the
            // first read returns the read part number with the default RTE configuration.
            int partnumber = defaultPartnumber;
            int rteConfiguration = defaultRteConfiguration;

            try
            {
                // Incremented after each frame is built, so the login uses 0 and the two reads use
                // 1 and 2.
                uint packetId = 0;

                engp = new TcpClient(AddressFamily.InterNetwork);
                await engp.ConnectAsync(slave.Address, 7507);
                var stream = engp.GetStream();

                var buffer = new List<byte>();
                var frame = new List<byte>();

                // The login must precede the requests; its reply is read to keep the stream in
                // step but is not inspected.
                AddLoginCredentials(buffer, "Operator");
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 9010);
                frame.AddRange(buffer);
                await SendReceiveFrame(frame, stream, cancellationToken);
                buffer.Clear();
                frame.Clear();

                // A read request is a bare 10-byte parameter block sent with method 1.
                AddParameterBlock(buffer, 70);
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 1);
                frame.AddRange(buffer);
                var reply = await SendReceiveFrame(frame, stream, cancellationToken);
                // The value is the last four bytes of the reply in machine byte order,
                // little-endian on common platforms: a reply ending 2A 00 00 00 gives 42. A reply
                // shorter than four bytes throws, and the empty catch keeps the default.
                partnumber = BitConverter.ToInt32(reply.ToArray(), reply.Count - 4);
                buffer.Clear();
                frame.Clear();

                AddParameterBlock(buffer, 100159);
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 1);
                frame.AddRange(buffer);
                reply = await SendReceiveFrame(frame, stream, cancellationToken);
                rteConfiguration = BitConverter.ToInt32(reply.ToArray(), reply.Count - 4);

            }
            catch
            {
            }
            finally
            {
                engp?.Close();
            }

            return (partnumber, rteConfiguration);
        }

        /// <summary>
        /// Writes the RTE configuration to two parameters with method 3, sends method 570, waits
        /// two seconds, then sends method 31; exceptions propagate after the connection is closed.
        /// </summary>
        public async Task SetEngPDataAsync(SlaveInfo slave, int rteConfiguration, CancellationToken cancellationToken)
        {
            TcpClient engp = null;
            try
            {
                uint packetId = 0;

                engp = new TcpClient(AddressFamily.InterNetwork);
                await engp.ConnectAsync(slave.Address, 7507);
                var stream = engp.GetStream();

                var buffer = new List<byte>();
                var frame = new List<byte>();

                AddLoginCredentials(buffer, "Operator");
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 9010);
                frame.AddRange(buffer);
                await SendReceiveFrame(frame, stream, cancellationToken);
                buffer.Clear();
                frame.Clear();

                AddParameterBlock(buffer, 100159);
                // A write body is the parameter block followed by a length of 4 and the value, 18
                // bytes in all.
                AddUInt32Value(buffer, (uint)rteConfiguration);
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 3);
                frame.AddRange(buffer);
                await SendReceiveFrame(frame, stream, cancellationToken);
                buffer.Clear();
                frame.Clear();

                AddParameterBlock(buffer, 100181); // SetPNEngPRTEConfigStorage
                AddUInt32Value(buffer, (uint)rteConfiguration);
                AddEngPHeader(frame, packetId++, (uint)buffer.Count, 3);
                frame.AddRange(buffer);
                await SendReceiveFrame(frame, stream, cancellationToken);
                // Only the frame is cleared because the remaining frames build their bodies
                // directly, not from buffer.
                frame.Clear();

                // The block length of 2 matches the two zero bytes appended after the header.
                AddEngPHeader(frame, packetId++, 2, 570);
                frame.Add(0x00);
                frame.Add(0x00);
                await SendReceiveFrame(frame, stream, cancellationToken);
                await Task.Delay(2000);
                
                frame.Clear();
                // A header-only frame, so its block length is 0.
                AddEngPHeader(frame, packetId++, 0, 31); // ResetAndWaitforReboot
                await SendReceiveFrame(frame, stream, cancellationToken);

            }
            finally
            {
                engp?.Close();
            }
        }

        private static async Task<List<byte>> SendReceiveFrame(List<byte> frame, NetworkStream stream,
            CancellationToken cancellationToken)
        {
            await stream.WriteAsync(frame.ToArray(), 0, frame.Count, cancellationToken);
            var receiveBuffer = new byte[1024];
            // The reply carries the same 30-byte header as the request; the block length at
            // offset 14 gives the body size still to read. A closed connection ends the read early.
            var reply = new List<byte>();
            var expected = 30;
            var headerRead = false;
            while (reply.Count < expected)
            {
                var received = await stream.ReadAsync(receiveBuffer, 0,
                    Math.Min(receiveBuffer.Length, expected - reply.Count), cancellationToken);
                if (received == 0)
                {
                    break;
                }
                reply.AddRange(receiveBuffer.Take(received));
                if (!headerRead && reply.Count >= 30)
                {
                    headerRead = true;
                    // Once the header is in, the target grows by the block length at offset 14: a
                    // length of 8 makes 38 bytes in all.
                    expected = 30 + (int)BitConverter.ToUInt32(reply.ToArray(), 14);
                }
            }
            return reply;
        }
        
        /// <summary>
        /// The body is four fixed tag bytes, a 32-bit length counting the terminator, the name and
        /// a zero byte; "Operator" gives length 9 and a 17-byte body.
        /// </summary>
        private static void AddLoginCredentials(List<byte> buffer, string username)
        {
            buffer.Add(0x3C); // ParameterData tag
            buffer.Add(0x6F);
            buffer.Add(0x66);
            buffer.Add(0x81);
            buffer.AddRange(BitConverter.GetBytes((uint)(username.Length + 1)));
            buffer.AddRange(Encoding.UTF8.GetBytes(username));
            buffer.Add(0x00); // null terminated string
        }

        /// <summary>
        /// Ten bytes: two zero bytes, the 32-bit parameter id, then four zero bytes.
        /// </summary>
        private static void AddParameterBlock(List<byte> buffer, uint parameter)
        {
            buffer.AddRange(BitConverter.GetBytes((ushort)0x00)); // Reserved
            buffer.AddRange(BitConverter.GetBytes(parameter));
            buffer.AddRange(BitConverter.GetBytes((ushort)0x00)); // Reserved
            buffer.AddRange(BitConverter.GetBytes((ushort)0x00)); // Reserved
        }

        private static void AddUInt32Value(List<byte> buffer, uint value)
        {
            buffer.AddRange(BitConverter.GetBytes(4u)); // Length of the value
            buffer.AddRange(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Appends 30 bytes, with the packet id at offset 10, the block length at 14 and the method
        /// id at 20, all in machine byte order; blockLength must equal the body bytes that follow,
        /// which callers take from buffer.Count.
        /// </summary>
        private static void AddEngPHeader(List<byte> buffer, uint packetId, uint blockLength, uint methodId)
        {
             buffer.AddRange(Encoding.ASCII.GetBytes("BIN/1.1"));
             buffer.Add(0x00); // End of protocol ID

             buffer.Add(0x01); // Packet type: request
             buffer.Add(0x00); // Reserved

             buffer.AddRange(BitConverter.GetBytes(packetId));
             buffer.AddRange(BitConverter.GetBytes(blockLength));

             buffer.Add(0x00); // Reserved
             buffer.Add(0x00); // Reserved

             buffer.AddRange(BitConverter.GetBytes(methodId));

             buffer.Add(0x00); // Service code
             buffer.Add(0x00); // Reserved

             buffer.AddRange(BitConverter.GetBytes((uint)1)); // Component Id
        }
    }
}
