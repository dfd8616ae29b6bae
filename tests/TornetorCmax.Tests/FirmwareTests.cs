using System;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

namespace TornetorCmax.Tests
{
    /// <summary>The firmware files of a folder and their compatibility with the device (CMAXFirmwareHeaderManager).</summary>
    public class FirmwareTests
    {
        /// <summary>
        /// A firmware file in header format 1.09 behind this build's container (version, device 0xB0, family, header
        /// length): firmware 2.1 build 5, hardware 1.0 (minimum) .. 1.2 (recommended) .. 2.0 (maximum).
        /// </summary>
        internal static byte[] FirmwareFile(byte[] flash, byte[] firmware)
        {
            var header = new MemoryStream();
            var w = new BinaryWriter(header);
            w.Write(0x0201u);                                       // firmware version 2.1
            w.Write(5u);                                            // build
            w.Write(Fixed("01.02.2024 10:20:30", 40));              // creation date
            w.Write((uint)ChecksumGenerator.CRC32(0, (ulong)firmware.Length, firmware));
            w.Write((uint)firmware.Length);
            w.Write(0x0100u); w.Write(0u); w.Write(0x0100u);        // plug-in version min, max (none), recommended
            w.Write(0x0100u); w.Write(0x0200u); w.Write(0x0102u);   // hardware version min, max, recommended
            w.Write(0u); w.Write(0u);                               // boot loader minimum, current
            w.Write(0u); w.Write(0u); w.Write(0u);                  // compatibility identification data
            w.Write(0x0100u);                                       // FHPP version
            w.Write(1u);                                            // firmware format
            w.Write(Fixed("CMAX", 30));
            w.Write(Fixed("test firmware", 250));
            w.Write((uint)flash.Length);
            w.Write((uint)ChecksumGenerator.CRC32(0, (ulong)flash.Length, flash));
            w.Write((byte)1);                                       // CBus revision
            w.Flush();

            var file = new MemoryStream();
            var f = new BinaryWriter(file);
            f.Write(Fixed("1.09", 8));
            f.Write((byte)0xB0);
            f.Write(0u);
            f.Write((uint)(17 + header.Length));
            f.Write(header.ToArray());
            f.Write(flash);
            f.Write(firmware);
            f.Flush();
            return file.ToArray();
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }

        [Fact]
        public void FirmwareFilesAreReadAndCheckedAgainstTheDevice()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cmax-firmware-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "cmax.fw"), FirmwareFile(new byte[] { 1, 2, 3, 4 }, new byte[] { 5, 6, 7, 8, 9 }));
                byte[] broken = FirmwareFile(new byte[] { 1, 2, 3, 4 }, new byte[] { 5, 6, 7, 8, 9 });
                broken[broken.Length - 1] ^= 0xFF;
                File.WriteAllBytes(Path.Combine(folder, "broken.fw"), broken);
                File.WriteAllText(Path.Combine(folder, "readme.txt"), "no firmware");

                using (var cmax = new OpenedCmax())
                {
                    var manager = new CMAXFirmwareHeaderManager(cmax.ServiceProvider);
                    CMAXFirmwareHeaderCollection headers = manager.ReadFirmwareHeaders(folder);
                    Assert.Equal(1, headers.Count);   // the file with the wrong checksum and the text file are left out
                    CMAXFirmwareHeader header = headers[0];
                    Assert.Equal("cmax.fw", header.FileName);
                    Assert.Equal("2.1.5", header.FirmwareVersion);
                    Assert.StartsWith("CMAX", header.ManufacturerDeviceName);

                    var translations = (CMAXTranslationTable)cmax.ServiceProvider.TransTable;
                    string hardware = translations.FirmwareDownloadHardwareVersion.ID;
                    cmax.Params.CMAX.Info.PluginVersion.Value = "1.0";
                    cmax.Params.CMAX.Info.HardwareVersion.Value = "1.1";
                    Assert.Equal(ApplicabilityState.Usable, header.CheckCompatibility(cmax.ServiceProvider, hardware).ApplicabilityState);
                    cmax.Params.CMAX.Info.HardwareVersion.Value = "1.5";
                    Assert.Equal(ApplicabilityState.Optimal, header.CheckCompatibility(cmax.ServiceProvider, hardware).ApplicabilityState);
                    header.CalculateDownloadableState(cmax.ServiceProvider);
                    Assert.True(header.IsDownloadable);

                    cmax.Params.CMAX.Info.HardwareVersion.Value = "3.0";
                    Assert.Equal(ApplicabilityState.Incompatible, header.CheckCompatibility(cmax.ServiceProvider, hardware).ApplicabilityState);
                    header.CalculateDownloadableState(cmax.ServiceProvider);
                    Assert.False(header.IsDownloadable);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
