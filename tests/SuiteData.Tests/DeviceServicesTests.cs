using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CpxProfinetNodeStandIn;
using EngtGatewayStandIn;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices;
using Zallevia.Tool.Contract;

namespace SuiteData.Tests
{
    /// <summary>
    /// The device services tool (one per process: its scan service registers the process-wide scan settings and its ENGT
    /// stack is the only one), initialized by a host that offers no services, and the devices it finds: a CPX-FB33
    /// PROFINET bus node on 127.0.0.1 and a CPX-AP-A PROFINET interface with ENGT on 127.0.0.7, both answering the
    /// "where are you" search (WAY stand-in). The FB33 is updated through the firmware tool library stand-in by the node
    /// stand-in; behind the AP interface the ENGT gateway stand-in holds an AP system (bus interface, input module,
    /// valve terminal). Every other scan protocol is pointed at loopback addresses where nothing answers. Two firmware
    /// containers for the FB33: one for its hardware revision, one for another.
    /// </summary>
    public sealed class BusNodeStandIn : IDisposable
    {
        public static readonly IPAddress ApAddress = IPAddress.Parse("127.0.0.7");

        public BusNodeStandIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), "devsvc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Image = Enumerable.Range(0, 300).Select(i => (byte)(i * 5)).ToArray();
            Good = Container("good", "2,3", Image);
            Other = Container("other", "7", new byte[64]);
            var ways = Path.Combine(Folder, "way-devices.txt");
            File.WriteAllText(ways, "00:0E:F0:BB:00:33|127.0.0.1|255.0.0.0|CPX-FB33 ProfiNet IO V 3.1.6|RTOS 2.1|fb33-node|ARM|000EF0BB0033\n" +
                                    "00:0E:F0:BB:00:47|127.0.0.7|255.0.0.0|CPX-AP-A-PN-M12 8129241 [ENGT]|RTOS 3.0|ap-node|ARM|000EF0BB0047\n");
            Way = new WayResponder(WayDevice.Load(ways), 0);
            Node = new CpxProfinetNode("CPX-FB33", NodeProfile.CpxBusNode);
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + Way.Port);
            Zallevia.Scan.Protocol.NFSNetscan.Scanner.Destination = (IPEndPoint)_silentNetscan.Client.LocalEndPoint;
            Gateway = new EngtGateway(ApSystem.CreateDefault(), 0, ApAddress);
            Gateway.Start();
            Tool = new DeviceServicesFunctionTool();
            Tool.InitializeAsync(new TestHost()).GetAwaiter().GetResult();
            Service = Tool.GetServiceAsync<IDeviceScanService>().GetAwaiter().GetResult();
        }

        // The ports the Talteto and NFS Netscan requests go to: held here without an answer, so that no other test process's
        // stand-in takes them while the scans run and answers with devices of its own.
        private readonly UdpClient _silentNetscan = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly UdpClient _silentTalteto = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));

        public DeviceServicesFunctionTool Tool { get; }

        public IDeviceScanService Service { get; }

        public EngtGateway Gateway { get; }

        public string Folder { get; }
        public byte[] Image { get; }
        public string Good { get; }
        public string Other { get; }
        public WayResponder Way { get; }
        public CpxProfinetNode Node { get; }

        /// <summary>The scan options the suite passes: every protocol's scan address on this machine, the ENGT port.</summary>
        public KeyValuePair<string, string>[] Options => new[]
        {
            new KeyValuePair<string, string>(@"\FGMC.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\SBOx.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\Talteto.ScanAddress", "127.0.0.1"),
            new KeyValuePair<string, string>(@"\Talteto.Port", ((IPEndPoint)_silentTalteto.Client.LocalEndPoint).Port.ToString()),
            new KeyValuePair<string, string>(@"\" + ExtensionMethods.EngtPortSetting, Gateway.Port.ToString()),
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

        public void Dispose()
        {
            Tool.Dispose();
            Gateway.Dispose();
            Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
            Environment.SetEnvironmentVariable("FMT_STANDIN_PORT", null);
            Node.Dispose();
            Way.Dispose();
            _silentNetscan.Dispose();
            _silentTalteto.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("device services")]
    public class DeviceServicesCollection : ICollectionFixture<BusNodeStandIn>
    {
    }

    /// <summary>
    /// Parts 148 and 251: the tool's scan service finds devices with the scan library's protocol handlers (148) and hands
    /// each one on with its device functions, to which the tool's service hosts add the ENGT ones; the firmware update
    /// function downloads through the scan library's firmware handler.
    /// </summary>
    [Collection("device services")]
    public class DeviceServicesTests
    {
        private readonly BusNodeStandIn _standIn;

        public DeviceServicesTests(BusNodeStandIn standIn)
        {
            _standIn = standIn;
        }

        internal static async Task<ScannedDevice> ScanAsync(BusNodeStandIn standIn, string hardwareType)
        {
            var found = new List<IDevice>();
            void OnFound(object sender, DeviceEventArgs e)
            {
                lock (found) found.Add(e.Device);
            }

            standIn.Service.DeviceFound += OnFound;
            try
            {
                using (var source = new CancellationTokenSource())
                    await standIn.Service.ScanDevicesAsync(standIn.Options, source);
            }
            finally
            {
                standIn.Service.DeviceFound -= OnFound;
            }
            lock (found)
                return found.OfType<ScannedDevice>().Last(d => d.Device.DeviceTypeAttached.HardwareTypeName == hardwareType);
        }

        private Task<ScannedDevice> ScanNodeAsync() => ScanAsync(_standIn, "CPX-FB33");

        [Fact]
        public async Task ScanReportsTheDevicesFoundAndLooksUpOneByItsAddress()
        {
            var node = await ScanNodeAsync();
            var connection = node.ConnectionStrings.Single();
            Assert.Equal("127.0.0.1", connection.Value);
            Assert.Contains(connection.Parameters, p => p.Key == "MAC" && p.Value.Replace("-", ":").ToUpperInvariant() == "00:0E:F0:BB:00:33");
            Assert.Contains(node.GetAllDeviceFunctions(), f => f is IFirmwareUpdate);

            var service = _standIn.Service;
            var byAddress = await service.ScanDeviceAsync(new ConnectionString("Ethernet", "IPv4", "127.0.0.1"), new CancellationTokenSource());
            Assert.Equal(node.Name, byAddress.Name);
            var refused = await Assert.ThrowsAsync<ArgumentException>(() => service.ScanDeviceAsync(new ConnectionString("Ethernet", "IPv6", "::1"), new CancellationTokenSource()));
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

        [Fact]
        public async Task ScanCancelledBeforeItStartsLeavesNoScanCounted()
        {
            using (var source = new CancellationTokenSource())
            {
                source.Cancel();
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => _standIn.Service.ScanDevicesAsync(_standIn.Options, source));
            }
            Assert.Equal(0, ConcurrencyProbe.Scans);
        }
    }

    /// <summary>Reads the scan services' shared concurrency counters.</summary>
    internal abstract class ConcurrencyProbe : Zallevia.DeviceServices.ServiceBase
    {
        public static int Scans => GlobalConcurrencies["Scan"];
    }

    /// <summary>A suite host that offers the tool no services.</summary>
    internal sealed class TestHost : IHost
    {
        public Guid InstanceGuid { get; } = Guid.NewGuid();

        public Task<ILogger> CreateLoggerAsync() => Task.FromResult<ILogger>(null);

        public Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>() => Task.FromResult(Enumerable.Empty<IServiceToken<TService>>());

        public Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>(Guid sourceInstanceGuid) => GetServicesAsync<TService>();

        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync() => Task.FromResult(Enumerable.Empty<Guid>());

        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid) => GetListOfToolInstancesAsync();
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
