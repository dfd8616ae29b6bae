using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.DeviceJob;
using Zallevia.FunctionTool.DeviceServices.Dhcp;
using Zallevia.FunctionTool.DeviceServices.Eng;
using Zallevia.Scan.Net.Dhcp;

namespace SuiteData.Tests
{
    /// <summary>
    /// Part 251: the rules under the device services tool's jobs: the firmware update report, the parallel firmware job
    /// scheduler, the firmware loader and the DHCP devices.
    /// </summary>
    [Collection("device services")]
    public class DeviceServicesToolRulesTests
    {
        private readonly BusNodeStandIn _standIn;

        public DeviceServicesToolRulesTests(BusNodeStandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public async Task TheUpdateReportTellsModulesThatKeptTheirFirmwareFromUpdatedOnes()
        {
            var apInterface = await DeviceServicesTests.ScanAsync(_standIn, "CPX-AP-A-PN");
            var modules = (await apInterface.GetAllDeviceFunctions().OfType<ISubDeviceScan>().Single().ScanDevicesAsync(CancellationToken.None)).OfType<EngtDeviceWrapper>().ToList();
            var inputs = modules.Single(m => m.DeviceType.OrderCode == "CPX-AP-I-8DI-M8-3P");
            var valves = modules.Single(m => m.DeviceType.OrderCode == "VAEM-L1-S-8-PT");
            Assert.False(string.IsNullOrEmpty(inputs.FirmwareVersion));

            // the inputs are asked for the version they run, the valves for none; the rescan finds both unchanged
            var report = new FirmwareUpdateStateHelper(apInterface);
            report.CreateOrUpdateAddressToRequestedFirmwareEntry(inputs, inputs.FirmwareVersion);
            report.CreateFirmwareUpdateReportData(null, new[] { inputs, valves });
            report.UpdateFirmwareUpdateReportData(null, new[] { inputs, valves });

            Assert.Equal(new[] { FirmwareUpdateDeviceState.AlreadyUpToDate, FirmwareUpdateDeviceState.NotUpdated },
                report.FirmwareUpdateDeviceInformation.Select(i => i.State).ToArray());
        }

        [Fact]
        public async Task AParallelFirmwareJobEndsWithJobsFinished()
        {
            var scheduler = new SelectiveParallelFirmwareDownloadDeviceJobScheduler();
            var device = new Device { Name = "parallel device", Type = "CPX-AP-I-EP-M12" };
            device.AddConnectionString(new ConnectionString("Ethernet", "IPv4", "127.0.0.1",
                new KeyValuePair<string, string>("MAC", "00-0E-F0-BB-00-48"),
                new KeyValuePair<string, string>("HardwareTypeName", "CPX-AP-I-EP-M12"),
                new KeyValuePair<string, string>("IsParallelDownloadSupported", "true")));
            var function = new FirmwareJobFunction(device);
            var finished = new TaskCompletionSource<Guid>();
            scheduler.JobsFinished += (sender, e) => finished.TrySetResult(e.Job);

            var added = scheduler.AddJob(function);

            Assert.Same(finished.Task, await Task.WhenAny(finished.Task, Task.Delay(20000)));
            Assert.Equal(added.JobId, finished.Task.Result);
            Assert.Equal(DeviceJobStateType.Finished, scheduler.GetJob(added.JobId).State);
            Assert.Equal(1, function.Runs);
        }

        [Fact]
        public async Task LoadingAnotherFirmwareReleasesThePackageLoadedBefore()
        {
            var loader = new Zallevia.FunctionTool.DeviceServices.DataLoader("FirmwareLoader");
            // a stream that cannot seek is kept in a temporary file
            await loader.LoadDataAsync(new OneWayStream(new byte[] { 1, 2, 3 }), "first.bin");
            var first = loader.Data;
            await loader.LoadDataAsync(new OneWayStream(new byte[] { 4, 5 }), "second.bin");

            Assert.Throws<ObjectDisposedException>(() => first.CreateStream());
            Assert.Equal(new byte[] { 4, 5 }, loader.Data.ReadAll());
            await loader.UnloadDataAsync();
        }

        [Fact]
        public void ADhcpDiscoverBecomesADeviceWithTheClientsAddresses()
        {
            var sent = new DhcpMessage
            {
                Operation = DhcpOperationCode.BootRequest,
                HardwareType = HardwareAddressType.Ethernet,
                TransactionId = 0x1234abcd,
                ClientIpAddress = IPAddress.Any,
                YourIpAddress = IPAddress.Any,
                NextServerIpAddress = IPAddress.Any,
                RelayAgentIpAddress = IPAddress.Any,
                ClientHardwareAddress = new byte[] { 0, 0x0e, 0xf0, 1, 2, 3 },
                Options = new DhcpOptions { MessageType = DhcpMessageType.Discover, HostName = "cpx-e-cec" }
            };
            var discover = DhcpConvert.ToMessage(DhcpConvert.ToByteArray(sent));

            var device = new DhcpDevice(null, new IPEndPoint(IPAddress.Loopback, 67), new IPEndPoint(IPAddress.Parse("127.0.0.5"), 68), discover);

            Assert.Equal("cpx-e-cec", device.Name);
            var parameters = device.ConnectionStrings.Single().Parameters;
            Assert.Contains(parameters, p => p.Key == "MAC" && p.Value == "00:0E:F0:01:02:03");
            Assert.Contains(parameters, p => p.Key == "DHCPMessageType" && p.Value == "Discover");
            Assert.Contains(parameters, p => p.Key == "RemoteIpAddress" && p.Value == "127.0.0.5");
            Assert.DoesNotContain(parameters, p => p.Key == "ServerIdentifier");
        }

        private sealed class OneWayStream : MemoryStream
        {
            public OneWayStream(byte[] data)
                : base(data)
            {
            }

            public override bool CanSeek => false;
        }

        /// <summary>A firmware job as the suite schedules one: it runs its device function once.</summary>
        private sealed class FirmwareJobFunction : IDeviceJobFunction
        {
            public FirmwareJobFunction(IDevice device)
            {
                Device = device;
            }

            public int Runs { get; private set; }

            public IDevice Device { get; }

            public IDeviceFunction Function { get; } = new UpdateFirmwareFunction();

            public Guid ScheduleAfter => Guid.Empty;

            public DateTime ScheduleAt => DateTime.MinValue;

            public KeyValuePair<string, string>[] SchedulingData => new KeyValuePair<string, string>[0];

            public Task<DeviceJobManipulationResult> ExecuteAsync(Guid id)
            {
                Runs++;
                return Task.FromResult(new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, id));
            }

            public DeviceJobManipulationResult Cancel(Guid id) => new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, id);
        }

        private sealed class UpdateFirmwareFunction : IDeviceFunction
        {
            public event EventHandler CanExecuteChanged;

            public KeyValuePair<string, string>[] Headers { get; set; }

            public bool CanExecute => true;

            public string Name => "Update Firmware";
        }
    }
}
