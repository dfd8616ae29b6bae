using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Communication;
using Zallevia.Sys.Persistance;

namespace Scan.Tests
{
    /// <summary>
    /// Device types reserved for other projects (setting "DeviceBlackList", written by the scan device tool from the
    /// BlackListItem entries) are reserved and hidden from the device type selection. A device type without images
    /// shows the default image.
    /// </summary>
    public class DeviceTypeTests
    {
        [Fact]
        public void A_device_type_on_the_black_list_is_reserved_and_hidden()
        {
            var listed = Guid.NewGuid();
            var other = Guid.NewGuid();
            if (!Settings.Contains(DeviceBlackList.SettingKey))
                Settings.Add(new Setting(DeviceBlackList.SettingKey, typeof(string), false) { DefaultValue = string.Empty });
            Settings.Get(DeviceBlackList.SettingKey).SetValue(Guid.NewGuid() + " CPX-A, " + listed.ToString("B").ToUpperInvariant() + " CPX-B");

            var reserved = new DeviceType(null, "32", listed, "CPX-B", true, null, new List<ProductInfo>());
            var free = new DeviceType(null, "33", other, "CPX-C", true, null, new List<ProductInfo>());

            Assert.True(reserved.IsReserved);
            Assert.False(reserved.IsVisible);
            Assert.False(free.IsReserved);
            Assert.True(free.IsVisible);
        }

        [Fact]
        public void A_device_type_without_images_gives_the_default_image_for_every_interface()
        {
            var plain = new DeviceType("CPX-D");
            var full = new DeviceType(null, "34", Guid.NewGuid(), "CPX-E", true, null, new List<ProductInfo>());
            foreach (var type in new[] { plain, full })
            {
                Assert.Null(type.GetImage(EthernetInterfaceType.Instance).Image);
                Assert.Null(type.GetImage(RS232InterfaceType.Instance).Image);
            }
        }
    }
}
