using System;
using System.IO;
using System.Linq;
using System.Threading;
using CpxProfinetNodeStandIn;
using Xunit;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces.CPX;
using Zallevia.FirmwareInterfaces.Profinet;

namespace Firmware.Tests
{
    /// <summary>
    /// PROFINET firmware update (278 and the device modules): container files made by the file
    /// manager, the download through the native firmware tool library (stand-in) to the bus node
    /// stand-in on 127.0.0.1:8991.
    /// </summary>
    [Collection("CPX PROFINET node")]
    public class ProfinetFirmwareTests
    {
        private static (string Container, byte[] Image) MakeContainer(
            Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager fileManager, string deviceType, string hardwareRevisions)
        {
            var folder = PackageFiles.Folder();
            var image = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            var raw = Path.Combine(folder, "firmware.raw");
            File.WriteAllBytes(raw, image);
            fileManager.InputFileName = raw;
            fileManager.OutputFileName = Path.Combine(folder, "firmware.fb33f");
            fileManager.DeviceType = deviceType;
            fileManager.SoftwareRevision = "V2.1.0";
            fileManager.HardwareRevisions = hardwareRevisions;
            fileManager.ProtocolName = "PROFINET IO";
            fileManager.AddModuleCode(222, 1);
            fileManager.AddReleaseNote("EN", "Faster start-up");
            Assert.Null(fileManager.CreateContainerFile());
            return (fileManager.OutputFileName, image);
        }

        private static FirmwareManagerEventArgs Download(Zallevia.FirmwareInterfaces.CPX.IFirmwareManager manager)
        {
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
            return finished;
        }

        [Fact]
        public void CpxFb33_container_is_loaded_checked_and_downloaded_to_the_node()
        {
            var (container, image) = MakeContainer(new Zallevia.Firmware.CPX_FB33.FirmwareFileManager(), "CPX-FB33", "2,3");
            using (var node = new CpxProfinetNode("CPX-FB33", NodeProfile.CpxBusNode))
            using (var manager = new Zallevia.Firmware.CPX_FB33.FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(container), false));
                Assert.Equal("V2.1.0", manager.GetReleaseSWRevision());
                Assert.Equal("Faster start-up", manager.GetReleaseDescription());

                Assert.Equal(0, manager.Connect("127.0.0.1", false, out var device));
                Assert.Equal("V1.0.0", device.SWRevision);
                Assert.Equal(3, device.HWRevision);
                Assert.Equal("PROFINET IO", device.ProtocolName);
                Assert.Equal("1A2B3C4D", device.SerialNumber);
                Assert.Equal(222u, device.ModuleCode);
                Assert.True(manager.CheckFirmware());

                var finished = Download(manager);
                Assert.Equal(0, finished.Error);
                Assert.Equal(image, node.FlashedImage);
                Assert.True(string.IsNullOrEmpty(manager.LastError));
            }
        }

        [Fact]
        public void Firmware_check_refuses_other_hardware_and_other_protocols()
        {
            var (container, _) = MakeContainer(new Zallevia.Firmware.CPX_FB34.FirmwareFileManager(), "CPX-FB34", "5");
            using (var node = new CpxProfinetNode("CPX-FB34", NodeProfile.CpxBusNode))
            using (var manager = new Zallevia.Firmware.CPX_FB34.FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(container), true), manager.LastError);
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                Assert.False(manager.CheckFirmware());
            }
            var (other, _) = MakeContainer(new Zallevia.Firmware.CPX_FB35.FirmwareFileManager(), "CPX-FB35", "3");
            using (var node = new CpxProfinetNode("CPX-FB35", NodeProfile.CpxBusNode) { ProtocolName = "EtherNet/IP" })
            using (var manager = new Zallevia.Firmware.CPX_FB35.FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(other), true));
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                Assert.False(manager.CheckFirmware());
            }
        }

        [Fact]
        public void Cteu_and_cpx_ap_nodes_identify_themselves_their_own_way()
        {
            using (var node = new CpxProfinetNode("CTEU-PN", NodeProfile.Cteu) { SerialNumber = 4711 })
            using (var manager = new Zallevia.Firmware.CTEU_PN.FirmwareManager())
            {
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out var device));
                Assert.Equal("4711", device.DisplaySerialNumber);
                Assert.Equal("PROFINET IO", device.ProtocolName);
                Assert.False(device.IsModuleCodeSupported);
            }
            using (var node = new CpxProfinetNode("CPX-AP-I-PN", NodeProfile.CpxApI) { ModuleCode = 8321 })
            using (var manager = new Zallevia.Firmware.CPX_AP_I_PN.FirmwareManager())
            {
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out var device));
                Assert.Equal(8321u, device.ModuleCode);
                Assert.Equal("PROFINET IO", device.ProtocolName);
            }
        }

        [Fact]
        public void Connect_without_a_node_reports_the_native_error()
        {
            using (var manager = new Zallevia.Firmware.CPX_E_PN.FirmwareManager())
            {
                Assert.True(manager.Connect("127.0.0.1", false, out _) < 0);
                Assert.False(manager.DeviceIsConnected);
                Assert.False(manager.BeginDownload());
            }
        }

        [Fact]
        public void A_failed_load_does_not_fail_the_connect_and_a_download_ends_the_connection()
        {
            var (container, image) = MakeContainer(new Zallevia.Firmware.CPX_FB33.FirmwareFileManager(), "CPX-FB33", "2,3");
            var notAContainer = Path.Combine(Path.GetDirectoryName(container), "notes.txt");
            File.WriteAllText(notAContainer, "no firmware here");
            using (var node = new CpxProfinetNode("CPX-FB33", NodeProfile.CpxBusNode))
            using (var manager = new Zallevia.Firmware.CPX_FB33.FirmwareManager())
            {
                Assert.False(manager.LoadFirmware(new FileDataReader(notAContainer), true));
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out var device));
                Assert.Equal("1A2B3C4D", device.SerialNumber);

                Assert.True(manager.LoadFirmware(new FileDataReader(container), false));
                Assert.Equal(0, Download(manager).Error);
                // the library closes the device after the download; a next one needs a new connect
                Assert.False(manager.DeviceIsConnected);
                Assert.False(manager.BeginDownload());
                Assert.Equal(0, manager.Connect("127.0.0.1", false, out _));
                Assert.Equal(0, Download(manager).Error);
                Assert.Equal(image, node.FlashedImage);
            }
        }

        private sealed class RecordingReader : FileDataReader
        {
            public readonly System.Collections.Generic.List<Stream> Opened = new System.Collections.Generic.List<Stream>();

            public RecordingReader(string path) : base(path)
            {
            }

            public override Stream CreateStream()
            {
                var stream = base.CreateStream();
                Opened.Add(stream);
                return stream;
            }
        }

        [Fact]
        public void Container_header_skips_unknown_arrays_and_loading_closes_the_file()
        {
            var (container, _) = MakeContainer(new Zallevia.Firmware.CPX_FB33.FirmwareFileManager(), "CPX-FB33", "2,3");
            using (var manager = new Zallevia.Firmware.CPX_FB33.FirmwareManager())
            {
                var reader = new RecordingReader(container);
                Assert.True(manager.LoadFirmware(reader, true), manager.LastError);
                Assert.True(manager.LoadFirmware(reader, false), manager.LastError);
                Assert.Equal(2, reader.Opened.Count);
                Assert.All(reader.Opened, stream => Assert.False(stream.CanRead));

                // a header with an array this version does not know, before the fields it does know
                var xml = File.ReadAllText(container);
                File.WriteAllText(container, xml.Replace("<S N=\"SWRevision\" V=\"V2.1.0\"",
                    "<A N=\"Variants\"><C N=\"Variant0\"><S N=\"Name\" V=\"B\" /></C></A><S N=\"SWRevision\" V=\"V2.2.0\""));
                Assert.True(manager.LoadFirmware(new FileDataReader(container), true), manager.LastError);
                Assert.Equal("V2.2.0", manager.GetReleaseSWRevision());
            }
        }
    }
}
