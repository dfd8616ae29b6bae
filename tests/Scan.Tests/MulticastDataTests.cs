using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;

namespace Scan.Tests
{
    /// <summary>
    /// Part 159 without a device: module version lists, data containers, the simulated device's net information and the
    /// socket's shutdown.
    /// </summary>
    public class MulticastDataTests
    {
        [StructLayout(LayoutKind.Sequential)]
        private class Record
        {
            public int Id = 7;
            public int Value = 42;
        }

        [Fact]
        public void Module_versions_padded_with_several_delimiters_pair_each_name_with_its_version()
        {
            var versions = ModuleVersions.CreateFrom(Encoding.ASCII.GetBytes("V1.0.3\0Bootloader\0\0\0V2.1\0Kernel\0"), new[] { '\0', ';', '\n' });
            Assert.Equal("V1.0.3", versions["Bootloader"]);
            Assert.Equal("V2.1", versions["Kernel"]);
            Assert.Equal(2, versions.Count);
        }

        [Fact]
        public void A_data_class_is_read_once_and_then_reports_no_more_data()
        {
            using (var container = new DataObjectContainer(new Record(), DataObjectContainer.DataTypes.DataClass))
            {
                int reads = 0;
                while (container.IsDataAvailabeToRead() && reads < 3)
                {
                    Assert.Equal(8, container.Read(1024).Length);
                    reads++;
                }
                Assert.Equal(1, reads);
                Assert.Equal(0, container.GetRemainingDataSize());
            }
        }

        [Fact]
        public void The_printed_net_information_of_the_simulated_device_can_be_given_back_unchanged()
        {
            var device = new ServerCommandHandler(IPAddress.Loopback, null, 1, 0, Guid.NewGuid());
            string[] printed = device.GetNetInformation(IPAddress.Loopback);
            Assert.Contains("DHCP: Static", printed);

            device.UpdateNetInformation(IPAddress.Loopback, printed);
            Assert.Equal(printed, device.GetNetInformation(IPAddress.Loopback));

            device.UpdateNetInformation(IPAddress.Loopback, new[] { "Generic info: 0A FF" });
            Assert.Contains("Generic info: 0A FF", device.GetNetInformation(IPAddress.Loopback));
        }

        [Fact]
        public void A_disposed_socket_can_still_be_closed()
        {
            var socket = new MulticastSocket(IPAddress.Loopback, null, 0, 8000);
            socket.Dispose();
            socket.Close();
        }
    }
}
