using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Devices;

namespace Scan.Tests
{
    public class GenericMulticastDeviceTypeTests
    {
        [Fact]
        public void Every_CPX_FB37_firmware_handler_overload_takes_the_Zynq_format_first()
        {
            var deviceType = new DeviceCPX_FB37(null, null);
            using (var byDevice = (FirmwareHandlerBase)deviceType.CreateFirmwareHandler((ScanInformationVar)null))
            using (var plain = (FirmwareHandlerBase)deviceType.CreateFirmwareHandler())
            {
                Assert.Equal("ffwu", plain.FirmwareFileExtension);
                Assert.Equal(plain.FirmwareFileExtension, byDevice.FirmwareFileExtension);
            }
        }
    }
}
