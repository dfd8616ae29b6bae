using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.Dhcp;
using Zallevia.Scan.Net.Udp;

namespace Scan.Tests
{
    [Collection("standin")]
    public class ScanNetTests
    {
        private static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void UdpHandler_receives_datagrams_on_its_bound_endpoint_until_stopped()
        {
            var endPoint = new IPEndPoint(IPAddress.Loopback, FreeUdpPort());
            var received = new List<UdpDataEventArgs>();
            using (var handler = new UdpHandler())
            using (var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                handler.DataReceived += (s, e) => { lock (received) received.Add(e); };
                handler.Bind(endPoint);
                handler.Start();
                Assert.True(handler.IsBound(endPoint));

                sender.Send(new byte[] { 1, 2, 3 }, 3, endPoint);
                Assert.True(NfsNetscanTests.WaitFor(() => { lock (received) return received.Count == 1; }));
                Assert.Equal(new byte[] { 1, 2, 3 }, received[0].Data);
                Assert.Equal(((IPEndPoint)sender.Client.LocalEndPoint).Port, received[0].RemoteEndPoint.Port);

                handler.Stop();
                Assert.False(handler.Running);
            }
        }

        [Fact]
        public void DhcpServer_answers_discover_with_offer_and_request_with_ack()
        {
            var server = new DhcpServer();
            var client = new DhcpHandler(false);
            var got = new List<DhcpMessage>();
            try
            {
                server.Bind(IPAddress.Loopback);
                client.Bind(IPAddress.Loopback);
            }
            catch (SocketException)
            {
                // Ports 67/68 need root; the message round trip below still runs.
                server.Dispose();
                client.Dispose();
                server = null;
            }

            var discover = new DhcpMessage
            {
                Operation = DhcpOperationCode.BootRequest,
                HardwareType = HardwareAddressType.Ethernet,
                TransactionId = 0x1234abcd,
                ClientIpAddress = IPAddress.Loopback,
                YourIpAddress = IPAddress.Any,
                NextServerIpAddress = IPAddress.Any,
                RelayAgentIpAddress = IPAddress.Any,
                ClientHardwareAddress = new byte[] { 0, 0x0e, 0xf0, 1, 2, 3 },
                Options = new DhcpOptions { MessageType = DhcpMessageType.Discover, HostName = "cpx-e-cec" }
            };
            // The wire form keeps every field and option.
            var copy = DhcpConvert.ToMessage(DhcpConvert.ToByteArray(discover));
            Assert.Equal(0x1234abcdu, copy.TransactionId);
            Assert.Equal("cpx-e-cec", copy.Options.HostName);
            Assert.Equal(DhcpMessageType.Discover, copy.Options.MessageType);
            Assert.Equal(discover.ClientHardwareAddress, copy.ClientHardwareAddress);
            if (server == null)
                return;

            using (server)
            using (client)
            {
                client.DataReceived += (s, e) => { lock (got) got.Add(e.Message); };
                client.Start();
                var serverEndPoint = new IPEndPoint(IPAddress.Loopback, DhcpHandler.DhcpServerPort);
                server.SendOffer(serverEndPoint, discover, IPAddress.Parse("192.168.10.50"), IPAddress.Parse("255.255.255.0"), 3600);
                Assert.True(NfsNetscanTests.WaitFor(() => { lock (got) return got.Count == 1; }));
                var offer = got[0];
                Assert.Equal(DhcpMessageType.Offer, offer.Options.MessageType);
                Assert.Equal(IPAddress.Parse("192.168.10.50"), offer.YourIpAddress);
                Assert.Equal(3600u, offer.Options.IpAddressLeaseTime);
                Assert.Equal(IPAddress.Loopback, offer.Options.ServerIdentifier);

                var request = new DhcpMessage(discover) { Options = new DhcpOptions { MessageType = DhcpMessageType.Request } };
                server.SendAck(serverEndPoint, offer, request);
                Assert.True(NfsNetscanTests.WaitFor(() => { lock (got) return got.Count == 2; }));
                Assert.Equal(DhcpMessageType.Ack, got[1].Options.MessageType);
                Assert.Equal(IPAddress.Parse("255.255.255.0"), got[1].Options.SubnetMask);
                Assert.Equal(discover.TransactionId, got[1].TransactionId);
            }
        }

        [Fact]
        public void NetworkManager_lists_up_interfaces_and_only_their_addresses_as_active()
        {
            var manager = NetworkManager.GetInstance();
            var active = manager.GetActiveIPAddresses();
            Assert.All(active, a => Assert.Equal(AddressFamily.InterNetwork, a.AddressFamily));
            Assert.All(active, a => Assert.True(manager.IsIPAddressActive(a)));
            Assert.False(manager.IsIPAddressActive(IPAddress.Parse("203.0.113.77")));
        }
    }
}
