using System.Collections.Generic;
using Xunit;
using Zallevia.Firmware.Base;
using Zallevia.Firmware.Base.Packets;

namespace Firmware.Tests
{
    public class FirmwareItemTests
    {
        [Fact]
        public void Item_without_supported_hardware_versions_does_not_support_the_device()
        {
            var configBlocks = new Dictionary<string, object> { { "ZALLEVIA_CONFIG_1", new ZalleviaConfig1 { HardwareTypeId = 3 } } };

            Assert.False(new FirmwareItem().IsSupported(configBlocks, 0, out _));
        }
    }
}
