using System;
using System.IO;
using System.Linq;
using System.Threading;
using CpxProfinetNodeStandIn;
using Xunit;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces.Profinet;

namespace Firmware.Tests
{
    /// <summary>
    /// CPX-FB43/44/45 (177, 229, 241 on the CPX-FB4x base): the .fb4Xf file is read for the node
    /// type and downloaded to the bus node stand-in.
    /// </summary>
    [Collection("CPX PROFINET node")]
    public class CpxFb4xFirmwareTests
    {
        private static string Fb4xFile(string folder, string family, byte[] image, string hwRevisions = "3", string moduleCodes = "222.1")
        {
            var path = Path.Combine(folder, "node.fb45f");
            File.WriteAllText(path,
                "<firmware version=\"1\"><head><version>V3.0.1</version><device-family>" + family + "</device-family>" +
                "<changelog lang=\"en\">New web server</changelog><changelog lang=\"de\">Neuer Webserver</changelog>" +
                "<date>2024-03-01</date><whitelist><device key=\"hw.revision\" match=\"" + hwRevisions + "\" />" +
                "<device key=\"module.code\" match=\"" + moduleCodes + "\" /></whitelist></head>" +
                "<image>" + Convert.ToBase64String(image) + "</image></firmware>");
            return path;
        }

        [Fact]
        public void CpxFb45_file_is_checked_for_the_node_type_and_downloaded()
        {
            var image = Enumerable.Range(0, 200).Select(i => (byte)(255 - i)).ToArray();
            var file = Fb4xFile(PackageFiles.Folder(), "32", image);
            using (var node = new CpxProfinetNode("CPX-FB45", NodeProfile.CpxBusNode))
            using (var manager = new Zallevia.Firmware.CPX_FB45.FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(file), false), manager.LastError);
                Assert.Equal("V3.0.1", manager.GetReleaseSWRevision());
                manager.Language = "DE";
                Assert.Equal("Neuer Webserver", manager.GetReleaseDescription());
                Assert.Equal(new DateTime(2024, 3, 1), manager.GetReleaseDate());
                Assert.Equal(Zallevia.Firmware.CPX_FB4x.Base.FirmwareManager.ConstDeviceType, manager.DeviceType);

                Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                Assert.True(manager.CheckFirmware());

                FirmwareManagerEventArgs finished = null;
                var done = new ManualResetEventSlim();
                manager.Progress += (s, e) =>
                {
                    if (e is FirmwareManagerEventArgs pn && pn.Finished)
                    {
                        finished = pn;
                        done.Set();
                    }
                };
                Assert.True(manager.BeginDownload());
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
                manager.EndDownload();
                Assert.Equal(0, finished.Error);
                Assert.Equal(image, node.FlashedImage);
            }
        }

        [Fact]
        public void A_file_for_another_fb4x_node_or_hardware_fails_the_check()
        {
            var folder = PackageFiles.Folder();
            using (var node = new CpxProfinetNode("CPX-FB43", NodeProfile.CpxBusNode))
            {
                using (var manager = new Zallevia.Firmware.CPX_FB43.FirmwareManager())
                {
                    // A CPX-FB44 file (family 31) on the CPX-FB43 manager.
                    Assert.True(manager.LoadFirmware(new FileDataReader(Fb4xFile(folder, "31", new byte[] { 1 })), true));
                    Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                    Assert.False(((Zallevia.FirmwareInterfaces.CPX.IFirmwareManager)manager).CheckFirmware());
                }
                using (var manager = new Zallevia.Firmware.CPX_FB43.FirmwareManager())
                {
                    Assert.True(manager.LoadFirmware(new FileDataReader(Fb4xFile(PackageFiles.Folder(), "30", new byte[] { 1 }, "4,5")), true));
                    Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                    Assert.False(manager.CheckFirmware());
                }
            }
            using (var manager = new Zallevia.Firmware.CPX_FB44.FirmwareManager())
                Assert.False(manager.LoadFirmware(new FileDataReader(Fb4xFile(PackageFiles.Folder(), "99", new byte[] { 1 })), true));
        }

        [Fact]
        public void A_file_whose_whitelist_lacks_the_node_module_code_fails_the_check()
        {
            using (var node = new CpxProfinetNode("CPX-FB43", NodeProfile.CpxBusNode))
            using (var manager = new Zallevia.Firmware.CPX_FB43.FirmwareManager())
            {
                // the node reports module code 222.1
                Assert.True(manager.LoadFirmware(new FileDataReader(Fb4xFile(PackageFiles.Folder(), "30", new byte[] { 1 }, "3", "999.1")), true));
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                Assert.False(manager.CheckFirmware());
            }
        }
    }
}
