using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using Zallevia.Data;
using Zallevia.Firmware.Base;

namespace Firmware.Tests
{
    /// <summary>
    /// Firmware lists of Zallevia.Firmware.Base (097, with 020's flash blocks): saved and loaded
    /// by the firmware loader.
    /// </summary>
    public class FirmwareBaseTests
    {
        [Fact]
        public void Firmware_list_with_flash_blocks_is_saved_and_loaded_again()
        {
            var item = new FirmwareItem
            {
                ReleaseVersion = new Version(2, 4, 1),
                ShortInfoTextEN = "CEC runtime",
                SupportedHardwareVersions = new uint[] { 3, 4 }
            };
            item.Add(new FlashBlock { Name = "APPLICATION", FlashBlock_StartAddress = 0x1000, Data = new byte[] { 1, 2, 3, 4 } });
            var list = new FirmwareList();
            list.Add(item);

            var loader = new FirmwareLoader();
            var stream = new MemoryStream();
            loader.Save(list, stream);
            stream.Position = 0;

            var loaded = loader.Load(new StreamDataReader(stream, "fw.bin"), false);
            Assert.Equal(1, loaded.Count);
            var loadedItem = (FirmwareItem)loaded[0];
            Assert.Equal(new Version(2, 4, 1), loadedItem.ReleaseVersion);
            Assert.Equal("CEC runtime", loadedItem.ShortInfoTextEN);
            Assert.Equal(new uint[] { 3, 4 }, loadedItem.SupportedHardwareVersions);
            var block = (FlashBlock)loadedItem.FlashblockList[0];
            Assert.Equal("APPLICATION", block.Name);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, block.Data);

        }

        [Fact]
        public void Binary_file_holding_other_objects_than_firmware_is_refused()
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new ArrayList { new Hashtable { { "APPLICATION", 1 } } });
            stream.Position = 0;

            Assert.Throws<SerializationException>(() => new FirmwareLoader().Load(new StreamDataReader(stream, "other.bin"), false));
        }

        [Fact]
        public void Device_communicators_report_unknown_values_before_reading_the_device()
        {
            using (var cec = new Zallevia.Firmware.CPXCEC.FirmwareCommunicator())
            {
                Assert.Equal("?", cec.FirmwareVersion);
                Assert.Equal("?", cec.MAC);
            }
            using (var cmxx = new Zallevia.Firmware.CMXX.FirmwareCommunicator())
                Assert.Equal("?", cmxx.DeviceName);
        }
    }
}
