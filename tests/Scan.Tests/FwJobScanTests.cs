using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CpxProfinetNodeStandIn;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Scan;
using WayScanHandler = Zallevia.Scan.WhereAreYou.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// A CPX-FB33 PROFINET bus node on 127.0.0.1: found by the "where are you" search (WAY stand-in, driver text
    /// "CPX-FB33 ProfiNet IO V 3.1.6"), updated through the firmware tool library stand-in (FMT_STANDIN_PORT) by the
    /// node stand-in. Two firmware containers made by the device module's own file manager: one for the node's hardware
    /// revision (3), one for revision 7 only.
    /// </summary>
    public sealed class FwJobStandIn : IDisposable
    {
        public FwJobStandIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), "fwjob-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Image = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            Good = Container("good", "2,3", Image);
            Other = Container("other", "7", new byte[64]);
            var ways = Path.Combine(Folder, "way-devices.txt");
            File.WriteAllText(ways, "00:0E:F0:BB:00:33|127.0.0.1|255.0.0.0|CPX-FB33 ProfiNet IO V 3.1.6|RTOS 2.1|fb33-node|ARM|000EF0BB0033\n");
            Way = new WayResponder(WayDevice.Load(ways), 0);
            Node = new CpxProfinetNode("CPX-FB33", NodeProfile.CpxBusNode);
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + Way.Port);
        }

        public string Folder { get; }
        public byte[] Image { get; }
        public string Good { get; }
        public string Other { get; }
        public WayResponder Way { get; }
        public CpxProfinetNode Node { get; }

        private string Container(string name, string hardwareRevisions, byte[] image)
        {
            var raw = Path.Combine(Folder, name + ".raw");
            File.WriteAllBytes(raw, image);
            var files = new Zallevia.Firmware.CPX_FB33.FirmwareFileManager
            {
                InputFileName = raw,
                OutputFileName = Path.Combine(Folder, name + ".fb33f"),
                DeviceType = "CPX-FB33",
                SoftwareRevision = "V2.1.0",
                HardwareRevisions = hardwareRevisions,
                ProtocolName = "PROFINET IO"
            };
            files.AddModuleCode(222, 1);
            files.AddReleaseNote("EN", "Faster start-up");
            Assert.Null(files.CreateContainerFile());
            return files.OutputFileName;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
            Environment.SetEnvironmentVariable("FMT_STANDIN_PORT", null);
            Node.Dispose();
            Way.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Firmware jobs of Zallevia.Scan through the ScanHandlerContainer (the calls the device tool's verbs make): compatibility
    /// of firmware files with a scanned device, download to several devices one after another, and the refusals.
    /// </summary>
    [Collection("standin")]
    public class FwJobScanTests
    {
        [Fact]
        public void FirmwareIsCheckedAndDownloadedToTheDevicesOfAnAddressList()
        {
            using (var standIn = new FwJobStandIn())
            {
                var container = new ScanHandlerContainer(true) { ConsoleMode = true, SearchTime = 2 };
                container.AddControl(new WayScanHandler());
                try
                {
                    var compatibility = container.IsFirmwareCompatibleWithDevice("127.0.0.1", new List<string> { standIn.Good, standIn.Other }, out var device);
                    Assert.Equal("CPX-FB33", device.DeviceTypeAttached.HardwareTypeName);
                    Assert.Equal(new[] { ScanHandlerContainer.FirmwareCompatibilities.IsCompatible, ScanHandlerContainer.FirmwareCompatibilities.IsInCompatible },
                        compatibility.Select(c => c.Compatibility).ToArray());
                    Assert.Null(standIn.Node.FlashedImage);

                    // one device found and updated, the other address answers no search
                    var updated = new List<string>();
                    var failed = new Dictionary<string, Exception>();
                    container.DownloadFirmware(new List<string> { "127.0.0.1", "127.0.0.9" }, standIn.Good, false, true, updated, failed);
                    Assert.Single(updated);
                    Assert.Equal(standIn.Image, standIn.Node.FlashedImage);
                    Assert.Equal(ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned,
                        Assert.IsType<ScanHandlerContainerException>(failed["127.0.0.9"]).Error);

                    // a file for other hardware is refused, nothing written
                    var refused = Assert.Throws<ScanHandlerContainerException>(() => container.DownloadFirmware("127.0.0.1", null, standIn.Other, false, true));
                    Assert.Equal(ScanHandlerContainerException.Errors.FirmwareDownloadError, refused.Error);
                    Assert.Equal(standIn.Image, standIn.Node.FlashedImage);
                }
                finally
                {
                    container.Dispose();
                }
            }
        }

        [Fact]
        public void SerialDownloadGoesOnPastADeviceThatIsGone()
        {
            using (var standIn = new FwJobStandIn())
            {
                var container = new ScanHandlerContainer(true) { ConsoleMode = true, SearchTime = 2 };
                container.AddControl(new WayScanHandler());
                try
                {
                    var node = container.GetDeviceInformation("127.0.0.1");
                    var gone = (ScanInformationVar)node.DeviceTypeAttached.CreateDevice("127.0.0.9");
                    using (var handler = node.DeviceTypeAttached.CreateFirmwareHandler(container.ServiceProvider, null, node))
                    {
                        handler.Silent = true;
                        handler.LoadFirmware(new Zallevia.Data.FileDataReader(standIn.Good), true);
                        Assert.False(handler.DownloadFirmwareSerial(new ScanInformationVarList { gone, node }, out string errors));
                        Assert.Equal(new[] { gone }, handler.FailedDevices.ToArray());
                        Assert.Equal(standIn.Image, standIn.Node.FlashedImage);
                    }
                }
                finally
                {
                    container.Dispose();
                }
            }
        }
    }
}
