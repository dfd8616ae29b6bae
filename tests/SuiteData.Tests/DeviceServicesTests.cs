using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CpxProfinetNodeStandIn;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;

namespace SuiteData.Tests
{
    /// <summary>
    /// A CPX-FB33 PROFINET bus node on 127.0.0.1, found by the "where are you" search (WAY stand-in) and updated through
    /// the firmware tool library stand-in by the node stand-in; every other scan protocol of the device services is
    /// pointed at loopback addresses where nothing answers. Two firmware containers: one for the node's hardware
    /// revision, one for another.
    /// </summary>
    public sealed class BusNodeStandIn : IDisposable
    {
        public BusNodeStandIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), "devsvc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Image = Enumerable.Range(0, 300).Select(i => (byte)(i * 5)).ToArray();
            Good = Container("good", "2,3", Image);
            Other = Container("other", "7", new byte[64]);
            var ways = Path.Combine(Folder, "way-devices.txt");
            File.WriteAllText(ways, "00:0E:F0:BB:00:33|127.0.0.1|255.0.0.0|CPX-FB33 ProfiNet IO V 3.1.6|RTOS 2.1|fb33-node|ARM|000EF0BB0033\n");
            Way = new WayResponder(WayDevice.Load(ways), 0);
            Node = new CpxProfinetNode("CPX-FB33", NodeProfile.CpxBusNode, FreeTcpPort());
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + Way.Port);
            Environment.SetEnvironmentVariable("FMT_STANDIN_PORT", Node.Port.ToString());
            Zallevia.Scan.Protocol.NFSNetscan.Scanner.Destination = new IPEndPoint(IPAddress.Loopback, FreeUdpPort());
            // The scan service registers its settings in the process-wide settings: one per process, as in the tool.
            Service = new ScanDeviceService(1, null);
        }

        public ScanDeviceService Service { get; }

        public string Folder { get; }
        public byte[] Image { get; }
        public string Good { get; }
        public string Other { get; }
        public WayResponder Way { get; }
        public CpxProfinetNode Node { get; }

        /// <summary>The scan options the suite passes: every protocol's scan address on this machine.</summary>
        public KeyValuePair<string, string>[] Options => new[]
        {
            new KeyValuePair<string, string>(@"\FGMC.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\SBOx.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\Talteto.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\Talteto.Port", FreeUdpPort().ToString()),
        };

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

        internal static int FreeTcpPort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        internal static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        public void Dispose()
        {
            Service.Dispose();
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
            Environment.SetEnvironmentVariable("FMT_STANDIN_PORT", null);
            Node.Dispose();
            Way.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Part 148: the scan service finds devices with its protocol handlers and hands each one on with its device
    /// functions; the firmware update function downloads through the scan library's firmware handler.
    /// </summary>
    public class DeviceServicesTests : IClassFixture<BusNodeStandIn>
    {
        private readonly BusNodeStandIn _standIn;

        public DeviceServicesTests(BusNodeStandIn standIn)
        {
            _standIn = standIn;
        }

        private async Task<ScannedDevice> ScanNodeAsync()
        {
            var service = _standIn.Service;
            var found = new List<IDevice>();
            await service.ScanDevicesAsync(_standIn.Options, device => { lock (found) found.Add(device); }, CancellationToken.None);
            lock (found)
                return found.OfType<ScannedDevice>().Last(d => d.Device.DeviceTypeAttached.HardwareTypeName == "CPX-FB33");
        }

        [Fact]
        public async Task ScanReportsTheDevicesFoundAndLooksUpOneByItsAddress()
        {
            var node = await ScanNodeAsync();
            var connection = node.ConnectionStrings.Single();
            Assert.Equal("127.0.0.1", connection.Value);
            Assert.Contains(connection.Parameters, p => p.Key == "MAC" && p.Value.Replace("-", ":").ToUpperInvariant() == "00:0E:F0:BB:00:33");
            Assert.Contains(node.GetAllDeviceFunctions(), f => f is IFirmwareUpdate);

            var service = _standIn.Service;
            var byAddress = await service.ScanDeviceAsync(new ConnectionString("Ethernet", "IPv4", "127.0.0.1"), CancellationToken.None);
            Assert.Equal(node.Name, byAddress.Name);
            var refused = await Assert.ThrowsAsync<ArgumentException>(() => service.ScanDeviceAsync(new ConnectionString("Ethernet", "IPv6", "::1"), CancellationToken.None));
            Assert.Contains("IPv6", refused.Message);
        }

        [Fact]
        public async Task FirmwareUpdateDownloadsAFittingFileAndRefusesAnother()
        {
            var node = await ScanNodeAsync();
            var update = node.GetAllDeviceFunctions().OfType<IFirmwareUpdate>().Single();
            var progress = new List<int>();
            using (var file = File.OpenRead(_standIn.Good))
                await update.UpdateFirmwareAsync(file, new SyncProgress(progress.Add));
            Assert.Equal(_standIn.Image, _standIn.Node.FlashedImage);
            Assert.Equal(100, progress.Last());

            var flashed = _standIn.Node.FlashedImage;
            using (var file = File.OpenRead(_standIn.Other))
                await Assert.ThrowsAnyAsync<Exception>(() => update.UpdateFirmwareAsync(file, null));
            Assert.Same(flashed, _standIn.Node.FlashedImage);
        }
    }

    /// <summary>Reports progress on the reporting thread, so the values are there when the call returns.</summary>
    internal sealed class SyncProgress : IProgress<int>
    {
        private readonly Action<int> _report;

        public SyncProgress(Action<int> report)
        {
            _report = report;
        }

        public void Report(int value)
        {
            lock (this)
                _report(value);
        }
    }
}
