using System;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt.FirmwareManagement;

namespace TornetorCmmsSt.Tests
{
    /// <summary>The header (S0 record) of a CMMS-ST firmware file, read before the firmware download.</summary>
    public class FirmwareHeaderTests
    {
        // An S0 record: count, address, the firmware identifier, header version, device identifier (family in bits 8..15),
        // firmware version, application number, release, hardware and plug-in version ranges, checksum.
        private static Stream Record(uint deviceIdentifier)
        {
            string data = "35" + "0000" + "466573746F204669726D77617265" + "00010000" + deviceIdentifier.ToString("X8") +
                          "00020005" + "00000007" + "00010003" + "00000001" + "00000009" + "00010000" + "00020000";
            int sum = 0;
            for (int i = 0; i < data.Length; i += 2) sum += Convert.ToInt32(data.Substring(i, 2), 16);
            return new MemoryStream(Encoding.ASCII.GetBytes("S0" + data + (~sum & 0xFF).ToString("X2") + "\r\n"));
        }

        [Fact]
        public void TheCmmsStFirmwareHeaderIsRead()
        {
            var header = (CmmsStFirmwareHeader)new CmmsStFirmwareHeaderTemplate().OpenDocument(Record(0x1200));
            Assert.IsType<CmmsStFirmwareHeader100>(header);
            Assert.Equal("CMMS-ST", header.DeviceVariantString);
            Assert.Equal("2.5.7.1.3", header.FirmwareVersion);
        }

        [Fact]
        public void AFirmwareOfAnotherFamilyIsRefused()
        {
            Assert.Throws<DocumentException>(() => new CmmsStFirmwareHeaderTemplate().OpenDocument(Record(0x1100)));
        }
    }
}
