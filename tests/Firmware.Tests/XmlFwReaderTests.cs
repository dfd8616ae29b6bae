using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using Zallevia.Firmware.Base;
using Zallevia.Firmware.Base.Serialization.Xml;

namespace Firmware.Tests
{
    /// <summary>
    /// Firmware configuration files of Zallevia.Firmware.Base (097) read by the XML reader.
    /// </summary>
    public class XmlFwReaderTests
    {
        private static string Configuration(string supportedHardware, string flashBlock)
        {
            return "<firmware_list><firmware>" +
                   "<release_info>1</release_info><release_date>2024-01-02</release_date><firmware_version>1.2.3</firmware_version>" +
                   "<short_info_de>k</short_info_de><short_info_en>s</short_info_en><long_info_de>l</long_info_de><long_info_en>l</long_info_en>" +
                   "<supported_hw_list><supported_hw>" + supportedHardware + "</supported_hw></supported_hw_list>" +
                   "<supported_hw_version_list><supported_hw_version>1</supported_hw_version></supported_hw_version_list>" +
                   "<supported_sw_id_list><supported_sw_id>7</supported_sw_id></supported_sw_id_list>" +
                   "<flashblocks>" + flashBlock + "</flashblocks>" +
                   "</firmware></firmware_list>";
        }

        private static int Read(string configuration, FirmwareList list, out XmlFwReader reader)
        {
            reader = new XmlFwReader();
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(configuration));
            return reader.Read(stream, list, typeof(FirmwareItem).Assembly, null, null, null, false, false);
        }

        [Fact]
        public void Flash_block_keeps_its_data_and_the_copy_entries_that_follow_it()
        {
            const string data = "AQIDBA==";
            string hash;
            using (var md5 = MD5.Create())
                hash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(data))).Replace("-", "").ToLowerInvariant();
            var list = new FirmwareList();

            Assert.Equal(0, Read(Configuration("3",
                "<flashblock inputfile=\"internal\" name=\"APPLICATION\" flash_addr=\"0x1000\" ram_addr=\"0x2000\">" +
                "<data MD5Hash=\"" + hash + "\">" + data + "</data>" +
                "<copyfrom name=\"device\"><copyfrom_entry from=\"0\" to=\"8\" length=\"4\"/></copyfrom>" +
                "</flashblock>"), list, out _));

            var block = (FlashBlock)((FirmwareItem)list[0]).FlashblockList[0];
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, block.Data);
            var copy = Assert.Single(block.FlashBlockCopyArguments);
            Assert.Equal(8u, ((FlashBlockCopyArgument)copy).StartAddressTo);
        }

        [Fact]
        public void Config_block_from_a_file_gets_the_application_header()
        {
            var file = Path.Combine(Path.GetTempPath(), "config1-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[96]);
            try
            {
                var list = new FirmwareList();

                Assert.Equal(0, Read(Configuration("3",
                    "<flashblock inputfile=\"" + file + "\" name=\"ZALLEVIA CONFIG 1\" appl_name=\"App\" appl_id=\"5\" appl_version=\"1.2\"/>"),
                    list, out _));

                var header = ((FlashBlock)((FirmwareItem)list[0]).FlashblockList[0]).Data;
                Assert.Equal(5u, BitConverter.ToUInt32(header, 0x10));
                Assert.Equal("App", Encoding.ASCII.GetString(header, 0x14, 3));
                Assert.Equal(0x01020000u, BitConverter.ToUInt32(header, 0x54));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Malformed_number_ends_the_read_with_an_error()
        {
            var list = new FirmwareList();

            Assert.Equal(1, Read(Configuration("three", ""), list, out var reader));

            Assert.StartsWith("error: invalid value", reader.LastError);
        }
    }
}
