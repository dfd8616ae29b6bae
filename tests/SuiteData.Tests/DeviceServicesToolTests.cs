using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.Eng;
using Zallevia.FunctionTool.DeviceServices.Manifest;
using Zallevia.FunctionTool.DeviceServices.Smi;

namespace SuiteData.Tests
{
    /// <summary>
    /// Part 251 (and its manifest 226): the jobs of the device services tool through the services it hands to the suite
    /// and the device functions its hosts add to the devices found.
    /// </summary>
    [Collection("device services")]
    public class DeviceServicesToolTests
    {
        private readonly BusNodeStandIn _standIn;

        public DeviceServicesToolTests(BusNodeStandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public async Task ApSystemBehindTheEngtInterfaceIsScannedIdentifiedAndItsTopologyRead()
        {
            var apInterface = await DeviceServicesTests.ScanAsync(_standIn, "CPX-AP-A-PN");
            var functions = apInterface.GetAllDeviceFunctions();
            var modules = (await functions.OfType<ISubDeviceScan>().Single().ScanDevicesAsync(CancellationToken.None)).OfType<EngtDeviceWrapper>().ToList();
            Assert.Equal(new[] { "CPX-AP-I-8DI-M8-3P", "VAEM-L1-S-8-PT" }, modules.Select(m => m.DeviceType.OrderCode).Where(o => o != "CPX-AP-I-EP-M12").OrderBy(o => o));

            var valves = modules.Single(m => m.DeviceType.OrderCode == "VAEM-L1-S-8-PT");
            var identify = valves.GetAllDeviceFunctions().OfType<ISayHelloDevice>().Single();
            await identify.SayHelloOnAsync();
            Assert.True(_standIn.Gateway.System.FindModule(3).Identify);
            Assert.False(_standIn.Gateway.System.FindModule(2).Identify);
            await identify.SayHelloOffAsync();
            Assert.False(_standIn.Gateway.System.FindModule(3).Identify);

            var topology = await functions.OfType<ITopologyFunction>().Single().GetTopologyAsync<ITopology>();
            Assert.Contains(topology.GetTopologyDevices(), d => d.Device is EngtDeviceWrapper wrapper && wrapper.DeviceType.OrderCode == "VAEM-L1-S-8-PT");
        }

        [Fact]
        public async Task AnApModuleIsOfferedFirmwareUpdateCheckAndRenameFromWhatItReportsOfItself()
        {
            var apInterface = await DeviceServicesTests.ScanAsync(_standIn, "CPX-AP-A-PN");
            var modules = (await apInterface.GetAllDeviceFunctions().OfType<ISubDeviceScan>().Single().ScanDevicesAsync(CancellationToken.None)).OfType<EngtDeviceWrapper>();
            var inputs = modules.Single(m => m.DeviceType.OrderCode == "CPX-AP-I-8DI-M8-3P");
            var functions = inputs.GetAllDeviceFunctions();
            Assert.Contains(functions, f => f is IFirmwareUpdate);
            Assert.Contains(functions, f => f is IFirmwareCheckFunction);

            var settings = new ConnectionString("Ethernet", "IPv4", "127.0.0.1", new KeyValuePair<string, string>("DeviceName", "inputs-left"));
            await functions.OfType<IChangeCommunicationSettings>().Single().WriteCommunicationSettingsAsync(settings);
            Assert.Equal("inputs-left", inputs.Name);
            Assert.Equal("inputs-left\0", System.Text.Encoding.UTF8.GetString(_standIn.Gateway.System.FindModule(2).Parameters[(ApSystem.ParameterApplicationTag, 0)].Value));
        }

        [Fact]
        public async Task EthercatScanReportsEachSlaveWithTheNameTypePartNumberAndMacItHolds()
        {
            var found = await ScanEthercatAsync("standin:2");
            Assert.Equal(new[] { "StandIn-IO-1 StandIn-IO", "StandIn-IO-2 StandIn-IO" }, found.Select(d => d.Name + " " + d.Type));
            var second = found[1].ConnectionStrings.Single().Parameters;
            Assert.Contains(second, p => p.Key == "MAC" && p.Value == "00-0E-F0-EC-00-02");
            Assert.Contains(second, p => p.Key == "Partnumber" && p.Value == "8000002");
        }

        [Fact]
        public async Task AnEthercatSlaveIsRenamedAndKeepsItsSavedNameForTheNextScan()
        {
            // a bus of its own (three slaves), so the other scan's slaves keep their names
            var slave = (await ScanEthercatAsync("standin:3")).Single(d => d.Name == "StandIn-IO-1");

            // the device's settings with the new name, as the suite's name workflow (171) builds them
            var settings = slave.ConnectionStrings.Single();
            var parameters = settings.Parameters.Where(p => p.Key != "DeviceName").Concat(new[] { new KeyValuePair<string, string>("DeviceName", "feeder-left") });
            await slave.GetAllDeviceFunctions().OfType<IChangeCommunicationSettings>().Single()
                .WriteCommunicationSettingsAsync(new ConnectionString(settings.Name, settings.Type, settings.Value, parameters.ToArray()));

            Assert.Equal(new[] { "feeder-left", "StandIn-IO-2", "StandIn-IO-3" }, (await ScanEthercatAsync("standin:3")).Select(d => d.Name).OrderBy(n => n));
        }

        private async Task<List<IDevice>> ScanEthercatAsync(string adapter)
        {
            var found = new List<IDevice>();
            void OnFound(object sender, DeviceEventArgs e)
            {
                lock (found) found.Add(e.Device);
            }

            _standIn.Service.DeviceFound += OnFound;
            try
            {
                using (var source = new CancellationTokenSource())
                    await _standIn.Service.ScanDevicesAsync(new[] { new KeyValuePair<string, string>(@"\Ethercat", adapter) }, source);
            }
            finally
            {
                _standIn.Service.DeviceFound -= OnFound;
            }
            lock (found) return found.ToList();
        }

        [Fact]
        public async Task AnIoLinkMasterIsScannedAgainAfterACancelledScan()
        {
            // a master address that is no IP address: the scan does not connect and ends as not connected
            var scan = new SmiSubScanFunction("io-master", "0");
            Task<IEnumerable<IDevice>> cancelled;
            using (var source = new CancellationTokenSource())
            {
                source.Cancel();
                cancelled = scan.ScanDevicesAsync(source.Token);
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => cancelled);
            }

            // once the cancelled scan is cleared, the next call starts a scan of its own
            Task<IEnumerable<IDevice>> next = null;
            Assert.True(SpinWait.SpinUntil(() => (next = scan.ScanDevicesAsync(CancellationToken.None)) != cancelled, 10000));
            var refused = await Assert.ThrowsAsync<InvalidOperationException>(() => next);
            Assert.Equal(Zallevia.FunctionTool.DeviceServices.Properties.Resources.DeviceServices_SmiNotConnected, refused.Message);
        }

        [Fact]
        public async Task MockupScanReportsTheGivenDevices()
        {
            var mockDevices = new[]
            {
                new { Id = Guid.NewGuid(), Name = "Mock terminal", Type = "CPX-AP-I-EP-M12", DeviceFunctions = new object[0], AdditionalInformation = new Dictionary<string, string>(),
                    ConnectionStrings = new[] { new { Name = "Ethernet", Type = "IPv4", Value = "127.0.0.9", Parameters = new Dictionary<string, string>() } } },
                new { Id = Guid.NewGuid(), Name = "Mock drive", Type = "CMMT-AS-C2", DeviceFunctions = new object[0], AdditionalInformation = new Dictionary<string, string>(),
                    ConnectionStrings = new[] { new { Name = "Ethernet", Type = "IPv4", Value = "127.0.0.10", Parameters = new Dictionary<string, string>() } } }
            };
            var found = new List<IDevice>();
            void OnFound(object sender, DeviceEventArgs e)
            {
                lock (found) found.Add(e.Device);
            }

            _standIn.Service.DeviceFound += OnFound;
            try
            {
                using (var source = new CancellationTokenSource())
                    await _standIn.Service.ScanDevicesAsync(new[] { new KeyValuePair<string, string>(@"\Mockup", JsonConvert.SerializeObject(mockDevices)) }, source);
            }
            finally
            {
                _standIn.Service.DeviceFound -= OnFound;
            }

            Assert.Equal(new[] { "MOCK_Mock terminal", "MOCK_Mock drive" }, found.Select(d => d.Name));
            Assert.Equal("127.0.0.10", found[1].ConnectionStrings.Single().Value);
        }

        [Fact]
        public async Task FirmwareJobIsScheduledOnceRunAndFinished()
        {
            var scheduler = (await _standIn.Tool.GetServiceAsync<IDeviceJobSchedulerService>()).GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            var device = new Device { Name = "job device", Type = "CPX-FB33" };
            device.AddConnectionString(new ConnectionString("Ethernet", "IPv4", "127.0.0.1", new KeyValuePair<string, string>("MAC", "00-0E-F0-BB-00-33")));
            var function = new TestJobFunction(device);
            var finished = new TaskCompletionSource<IDeviceJob>();
            scheduler.JobsChanged += (sender, e) =>
            {
                var job = scheduler.GetJob(e.Job);
                if (job != null && job.State == DeviceJobStateType.Finished)
                    finished.TrySetResult(job);
            };

            var added = scheduler.AddJob(function);
            Assert.Equal(DeviceJobManipulationResultType.Ok, added.Result);
            Assert.Equal(DeviceJobManipulationResultType.Collision, scheduler.AddJob(new TestJobFunction(device)).Result);

            Assert.Same(finished.Task, await Task.WhenAny(finished.Task, Task.Delay(20000)));
            Assert.Equal(1, function.Runs);
            Assert.Equal(DeviceJobManipulationResultType.Ok, scheduler.RemoveJob(added.JobId).Result);
        }

        [Fact]
        public void ManifestDeclaresTheToolWithItsOptionsAndReleaseNotes()
        {
            var manifest = new DeviceServicesManifest();
            Assert.Equal("Scan", manifest.Id);
            Assert.Equal("Zallevia.FunctionTool.DeviceServices.dll", manifest.BusinessLogicAssemblyPath);

            var options = JObject.Parse(manifest.Metadata["DefaultOptions"]);
            Assert.Equal(new[] { "enableDisableCyclicDiagnose", "cyclicDiagnosisPeriod" }, options["options"].Select(o => (string)o["name"]));
            var english = options["localization"].Single(l => (string)l["language"] == "en")["keys"].ToDictionary(k => (string)k[0], k => (string)k[1]);
            Assert.Equal("Cyclic diagnosis", english["@cyclicDiagnoseTitle"]);
            var german = options["localization"].Single(l => (string)l["language"] == "de")["keys"].ToDictionary(k => (string)k[0], k => (string)k[1]);
            Assert.Equal("Nie", german["@cyclicDiagnoseNever"]);

            var notes = JObject.Parse(manifest.Metadata["ReleaseNotes"])["descriptions"];
            Assert.Equal("WARNING: latest release notes not found!\r\n\r\nNo release notes in this build.\n", (string)notes.Single(d => (string)d["lang"] == "")["text"]);
        }

        /// <summary>A job function as the suite schedules one: it runs its device function once.</summary>
        private sealed class TestJobFunction : IDeviceJobFunction
        {
            public TestJobFunction(IDevice device)
            {
                Device = device;
            }

            public int Runs { get; private set; }

            public IDevice Device { get; }

            public IDeviceFunction Function { get; } = new NamedFunction();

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

        private sealed class NamedFunction : IDeviceFunction
        {
            public event EventHandler CanExecuteChanged;

            public KeyValuePair<string, string>[] Headers { get; set; }

            public bool CanExecute => true;

            public string Name => "Update Firmware";
        }
    }
}
