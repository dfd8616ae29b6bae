using System;
using Xunit;
using Zallevia.Firmware.Base;

namespace Firmware.Tests
{
    public class FirmwareListTests
    {
        [Fact]
        public void Hash_covers_an_item_without_supported_hardware()
        {
            var list = new FirmwareList();
            list.Add(new FirmwareItem { ReleaseVersion = new Version(1, 0) });

            Assert.Equal(32, list.GetHash().Length);
        }
    }
}
