using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Interfaces.DeviceCommunication.Status;
using Zallevia.Network.Utils;
using Zallevia.RawCommunication.Connections.Udp;
using Zallevia.RawCommunication.Exceptions;
using SysIp = Zallevia.Sys.Net.IPAddress;

namespace Foundations.Tests
{
    public class SysNetTests
    {
        [Fact]
        public void ConvertsAndComparesIPv4Addresses()
        {
            Assert.Equal("192.168.0.10", SysIp.ToString(new byte[] { 192, 168, 0, 10 }));
            Assert.Equal("0.0.0.0", SysIp.ToString(new byte[] { 1, 2, 3 }));
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, SysIp.ToByteArray("10.0.0.1"));
            Assert.Equal(new byte[] { 0, 0, 0, 0 }, SysIp.ToByteArray("::1"));
            Assert.Equal(0x0100007FL, SysIp.ToLong(IPAddress.Parse("127.0.0.1")));
            Assert.Equal(0, SysIp.ToLong(IPAddress.IPv6Loopback));
            Assert.Equal(-1, SysIp.Compare(IPAddress.Parse("10.0.0.2"), IPAddress.Parse("10.0.1.1")));
            Assert.Equal(1, SysIp.Compare(IPAddress.Parse("192.168.0.1"), IPAddress.Parse("10.255.255.255")));
            Assert.Equal(0, SysIp.Compare(IPAddress.Parse("10.0.0.1"), IPAddress.Parse("10.0.0.1")));
            Assert.Throws<ArgumentException>(() => SysIp.Compare(IPAddress.IPv6Loopback, IPAddress.Loopback));
        }
    }

    public class RawUdpCommunicationTests
    {
        [Fact]
        public async Task SendsAndReceivesRawPacketsOverLoopback()
        {
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var comm = new RawUdpCommunication();
                // the synchronous form waits on a task, so errors arrive wrapped
                var notConnected = Assert.Throws<AggregateException>(() => comm.SendRawData(new byte[] { 1 }));
                Assert.IsType<NotConnectedException>(notConnected.InnerException);
                var parameters = new RawUdpConnectionParameters((IPEndPoint)peer.Client.LocalEndPoint);
                comm.Connect(parameters);
                Assert.True(comm.Connected);
                Assert.Throws<AlreadyConnectedException>(() => comm.Connect(parameters));

                // the peer answers each packet with its bytes reversed
                Task echo = Task.Run(() =>
                {
                    IPEndPoint from = null;
                    byte[] data = peer.Receive(ref from);
                    Array.Reverse(data);
                    peer.Send(data, data.Length, from);
                });
                byte[] answer = await comm.SendAndReceiveRawDataAsync(new byte[] { 1, 2, 3 }, 2000);
                await echo;
                Assert.Equal(new byte[] { 3, 2, 1 }, answer);

                // no answer: reported as timeout
                var timeout = Assert.Throws<AggregateException>(() => comm.SendAndReceiveRawData(new byte[] { 9 }, 200));
                Assert.IsType<TimeoutException>(timeout.InnerException);
                comm.Disconnect();
                Assert.False(comm.Connected);
            }
        }

        [Fact]
        public void PackageIdsWrapAfter65534()
        {
            var comm = new RawUdpCommunication();
            Assert.Equal(0, comm.GetNextPackageId());
            Assert.Equal(1, comm.GetNextPackageId());
            for (int i = 2; i < 65535; i++)
                comm.GetNextPackageId();
            Assert.Equal(0, comm.GetNextPackageId());
            Assert.Equal(1, comm.GetNextPackageId());
        }

        [Fact]
        public void DeviceStatusDecodesStatusWords()
        {
            var status = new DeviceStatus(0x0407, 0x00200000, 0x00010000);
            Assert.True(status.Ready);
            Assert.True(status.EnableOperation);
            Assert.True(status.MotionComplete);
            Assert.False(status.Error);
            Assert.False(status.Stop);
            Assert.True(status.Warning);
            var faulted = new DeviceStatus(0x000F, 0, 0);
            Assert.False(faulted.Ready);
            Assert.True(faulted.Error);
            Assert.True(faulted.Stop);
        }

        [Fact]
        public void DeviceStatusEnablesOperationOnlyWithItsOwnBit()
        {
            Assert.False(new DeviceStatus(0x0003, 0, 0).EnableOperation); // ready and switched on
            Assert.True(new DeviceStatus(0x0007, 0, 0).EnableOperation);
        }
    }

    public class NetworkUtilsTests
    {
        [Fact]
        public void ComputesBroadcastAddressesOfAnAdapter()
        {
            var scout = new NetworkDeviceScout();
            var loopback = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .Find(n => n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback);
            Assert.Empty(scout.GetMulticastAddresses("no-such-adapter"));
            if (loopback != null)
                Assert.Contains(IPAddress.Parse("127.255.255.255"), scout.GetMulticastAddresses(loopback.Id));
        }

        [Fact]
        public void ListsTheCaptureDevices()
        {
            var devices = new NetworkDeviceScout().GetNetworkDevices();

            Assert.Contains(devices, d => d.Name == "lo" && d.CurrentLinkType != null);
        }
    }

    internal static class ArrayExt
    {
        public static T Find<T>(this T[] items, Predicate<T> match) => Array.Find(items, match);
    }
}
