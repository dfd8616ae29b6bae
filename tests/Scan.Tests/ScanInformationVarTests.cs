using System;
using System.Net;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Net.Utils;

namespace Scan.Tests
{
    /// <summary>
    /// The device record of Zallevia.Scan (ScanInformationVar): its operation state, the connection state the ping sets
    /// and its clone, which clones the attached devices with it.
    /// </summary>
    public class ScanInformationVarTests
    {
        private sealed class LinkedDevice : ScanInformationVar
        {
        }

        [Fact]
        public void A_device_has_an_operation_state_and_a_repeated_connection_state_raises_one_change()
        {
            var device = new ScanInformationVar();
            Assert.Equal(ScanInformationVar.OperationState.Operational, device.State);
            Assert.Equal(0u, device.SubState);

            int changes = 0;
            device.ConnectionStateChanged += (sender, e) => changes++;
            var address = IPAddress.Parse("192.168.2.10");
            device.SetConnectionState(ConnectionChecker.DeviceState.Idle, address, IPAddress.Parse("192.168.2.10"));
            device.SetConnectionState(ConnectionChecker.DeviceState.Idle, address, IPAddress.Parse("192.168.2.10"));
            Assert.Equal(1, changes);
            Assert.True(device.IsConnectable);
        }

        [Fact]
        public void Cloning_derived_devices_linked_in_a_ring_clones_each_once()
        {
            var first = new LinkedDevice();
            var second = new LinkedDevice();
            var third = new LinkedDevice();
            first.AttachedScanInformationVars.Add(second);
            second.AttachedScanInformationVars.Add(third);
            third.AttachedScanInformationVars.Add(first);

            var clone = new ScanInformationVar(first, false, false);

            var secondClone = Assert.Single(clone.AttachedScanInformationVars);
            var thirdClone = Assert.Single(secondClone.AttachedScanInformationVars);
            Assert.Same(clone, Assert.Single(thirdClone.AttachedScanInformationVars));
            Assert.NotSame(second, secondClone);
            Assert.NotSame(third, thirdClone);
        }
    }
}
