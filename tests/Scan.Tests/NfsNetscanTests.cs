using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;

namespace Scan.Tests
{
    [Collection("standin")]
    public class NfsNetscanTests
    {
        private static List<NfsNetscanDevice> Scan(StandIn standIn)
        {
            Scanner.Destination = standIn.NetscanEndPoint;
            var found = new List<NfsNetscanDevice>();
            var scanner = new Scanner(new IPEndPoint(IPAddress.Loopback, 0), 1, 700);
            scanner.DeviceScanned += d => { lock (found) found.Add(d); };
            scanner.Thread.Start();
            scanner.Thread.Join();
            return found.OrderBy(d => d.MacAddress).ToList();
        }

        [Fact]
        public void Scan_lists_every_device_with_its_version_specific_data()
        {
            using (var standIn = new StandIn())
            {
                var devices = Scan(standIn);

                Assert.Equal(2, devices.Count);
                var v1 = devices[0];
                Assert.Equal("00:0e:f0:11:22:33", v1.MacAddress);
                Assert.Equal(1, v1.NFSNetscanVersion);
                Assert.Equal(IPAddress.Parse("127.0.0.21"), v1.IpAddress);
                Assert.Equal((uint)HardwareTypeIds.EMCA, v1.HardwareTypeId);
                Assert.Equal("EMCA-EC-67", v1.DeviceType);
                Assert.Equal("1.4.2.7", v1.FirmwareVersion);
                Assert.Equal(IpMode.Static, v1.IpMode);

                var v2 = devices[1];
                Assert.Equal(2, v2.NFSNetscanVersion);
                Assert.Equal((uint)HardwareTypeIds.CMMO_ST, v2.HardwareTypeId);
                Assert.Equal(8022002u, v2.PartNumber);
                Assert.Equal(IPAddress.Parse("127.0.0.1"), v2.DNS);
                Assert.Equal("XY12ZZ99AB12", v2.ProductKey);
            }
        }

        [Fact]
        public void Identify_switches_the_device_blinking_on_and_off()
        {
            using (var standIn = new StandIn())
            {
                var device = Scan(standIn)[0];
                device.ActivateIdentification();
                Assert.True(WaitFor(() => standIn.Devices[0].Identifying));
                device.DeactivateIdentification();
                Assert.True(WaitFor(() => !standIn.Devices[0].Identifying));
                Assert.False(standIn.Devices[1].Identifying);
            }
        }

        [Fact]
        public void Network_settings_update_is_applied_and_a_wrong_password_is_refused()
        {
            using (var standIn = new StandIn())
            {
                var devices = Scan(standIn);
                var config = new IpConfiguration(devices[1]) { IPAddress = "192.168.10.99", DNS = "192.168.10.2", IpMode = IpMode.Static };

                Assert.True(devices[1].UpdateNetworkProperties(config, 2, 1));
                Assert.Equal(IPAddress.Parse("192.168.10.99"), standIn.Devices[1].IpAddress);
                Assert.Equal(IPAddress.Parse("192.168.10.2"), standIn.Devices[1].Dns);

                // V1 device with DHCP: the addresses go out as zero.
                var dhcp = new IpConfiguration(devices[0]) { IpMode = IpMode.Dchp };
                Assert.True(devices[0].UpdateNetworkProperties(dhcp, 2, 1));
                Assert.Equal(IPAddress.Any, standIn.Devices[0].IpAddress);
                Assert.Equal((byte)IpMode.Dchp, standIn.Devices[0].IpMode);

                standIn.Devices[0].Password = "pw";
                var wrong = new IpConfiguration(Scan(standIn)[0]) { Password = "other" };
                var ex = Assert.Throws<BroadcastMessageException>(() => devices[0].UpdateNetworkProperties(wrong, 2, 1));
                Assert.Equal(1, ex.ErrorCode);
                Assert.Equal(IpMode.Dchp, (IpMode)standIn.Devices[0].IpMode);
            }
        }

        [Fact]
        public void Network_settings_update_releases_its_socket_when_the_reply_does_not_parse()
        {
            using (var standIn = new StandIn())
            using (var other = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var device = Scan(standIn)[0];
                // Another UDP service answers the request with a datagram that is no NFS Netscan reply.
                Scanner.Destination = (IPEndPoint)other.Client.LocalEndPoint;
                IPEndPoint sender = null;
                var answered = other.ReceiveAsync().ContinueWith(t =>
                {
                    sender = t.Result.RemoteEndPoint;
                    var reply = Encoding.ASCII.GetBytes("no netscan reply");
                    other.Send(reply, reply.Length, sender);
                });

                Assert.False(device.UpdateNetworkProperties(new IpConfiguration(device) { IpMode = IpMode.Dchp }, 2, 1));
                answered.Wait();

                // The request's socket is closed, so the adapter address it was bound to can be bound again exclusively.
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
                    socket.Bind(sender);
            }
        }

        [Fact]
        public void MultiScanner_scans_from_every_local_adapter_and_finishes_once()
        {
            using (var standIn = new StandIn())
            {
                Scanner.Destination = standIn.NetscanEndPoint;
                var multi = new MultiScanner();
                var found = new List<NfsNetscanDevice>();
                var finished = 0;
                multi.DeviceScanned += d => { lock (found) found.Add(d); };
                multi.ScanFinished += (s, e) => Interlocked.Increment(ref finished);
                multi.Scan(600, 1);
                Assert.True(multi.Scanning);
                Assert.True(WaitFor(() => finished == 1));
                multi.Cancel();
                Assert.False(multi.Scanning);
                // Every up Ethernet/wireless adapter address sends one request; each is answered by both devices.
                var adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up &&
                                (n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||
                                 n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211))
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Count(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                Assert.Equal(2 * adapters, found.Count);
                Assert.Equal(adapters, standIn.Netscan.RequestCount);
            }
        }

        internal static bool WaitFor(System.Func<bool> condition)
        {
            for (var i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(20);
            return condition();
        }
    }
}
