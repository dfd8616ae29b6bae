using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace SuitePrograms.Tests
{
    /// <summary>The suite's AP sub-device scan (087) on a host whose scan function needs a connection of its own.</summary>
    public class ApScanTests
    {
        [Fact]
        public async Task AScanCancelledAfterConnectingStillClosesTheConnection()
        {
            var cts = new CancellationTokenSource();
            var scan = new ConnectingSubDeviceScan(cts.Cancel);
            var host = DeviceFactory.CreateDeviceWrapper(new HostDevice(scan));
            var systemInstances = new SystemInstances();
            systemInstances.Register<ITelemetryManager>(new NoTelemetry());

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => new ApScan(systemInstances).ScanAsync(host, cts));

            Assert.True(scan.Disconnected);
        }

        private sealed class ConnectingSubDeviceScan : ISubDeviceScan
        {
            private readonly Action _onConnect;

            public ConnectingSubDeviceScan(Action onConnect) { _onConnect = onConnect; }

            public bool Disconnected { get; private set; }
            public KeyValuePair<string, string>[] Headers { get; set; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute => true;
            public string Name => "AP";
            public bool MustConnectBeforeScan() => true;
            public void Connect() => _onConnect();
            public Task<IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken cancellationToken) => Task.FromResult(Enumerable.Empty<IDevice>());
            public void Disconnect() => Disconnected = true;
        }

        private sealed class HostDevice : IDevice2
        {
            private readonly IDeviceFunction[] _functions;

            public HostDevice(params IDeviceFunction[] functions) { _functions = functions; }

            public string Name => "valves";
            public string Type => "CPX-AP";
            public KeyValuePair<string, string>[] AdditionalInformation => new KeyValuePair<string, string>[0];
            public ConnectionString[] ConnectionStrings => new[] { new ConnectionString("ip", "tcp", "127.0.0.1") };
            public IDeviceFunction[] GetAllDeviceFunctions() => _functions;
            public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction => _functions.OfType<TFunction>().FirstOrDefault();
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded { add { } remove { } }
            public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved { add { } remove { } }
        }

        private sealed class NoTelemetry : ITelemetryManager
        {
            public Task<List<Configuration>> ApplicationConfigurationForStartupEventTask { get; set; }
            public void Initialize() { }
            public void TrackEvent(string eventName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null, DateTimeOffset? timeStamp = default, string specialPrefix = null) { }
            public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null, DateTimeOffset? timeStamp = default, string specialPrefix = null) { }
            public void Flush() { }
            public Task<string> GetFeedbackUrlAsync() => Task.FromResult<string>(null);
            public Task<string> GetCodesysInstallationUrlAsync() => Task.FromResult<string>(null);
            public Task<LoginDetails> GetLoginDetailsAsync() => Task.FromResult<LoginDetails>(null);
            public Task<ApiDetails> GetWibuDetailsAsync() => Task.FromResult<ApiDetails>(null);
        }
    }
}
