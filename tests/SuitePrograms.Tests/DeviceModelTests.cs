using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;

namespace SuitePrograms.Tests
{
    // The device model of the device services (143) over a scanned device.
    public class DeviceModelTests
    {
        private sealed class ScannedDevice : IDevice2
        {
            public ScannedDevice(params ConnectionString[] connectionStrings) { ConnectionStrings = connectionStrings; }

            public string Name => "CPX-E";
            public string Type => "Ethernet";
            public KeyValuePair<string, string>[] AdditionalInformation => new KeyValuePair<string, string>[0];
            public ConnectionString[] ConnectionStrings { get; }
            public IDeviceFunction[] GetAllDeviceFunctions() => new IDeviceFunction[0];
            public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction => default(TFunction);
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded { add { } remove { } }
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved { add { } remove { } }
        }

        [Fact]
        public void ADeviceWhoseConnectionStringsShareAParameterIsMadeWithTheFirstValue()
        {
            var mac = new KeyValuePair<string, string>("MAC", "00:0E:F0:00:00:01");
            var device = new EthernetDevice(new ScannedDevice(
                new ConnectionString("CPX-E", "Ethernet", "192.168.0.10", mac),
                new ConnectionString("CPX-E", "Ethernet", "192.168.1.10", mac)));

            Assert.Equal("00:0E:F0:00:00:01", device.MAC);
        }
    }
}
