using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.Plugin.Contract.Services;

namespace Hosting.Tests
{
    /// <summary>
    /// Part 261: the generated adapters that carry the device services across the plug-in boundary, here with the
    /// remote object and its adapter in one process.
    /// </summary>
    public class ConnectionContractTests
    {
        private class Library : ServiceTypeLibrary
        {
            public override object CreateListAdapter<T>(object listContract) => throw new NotSupportedException();
        }

        private class ScanService : IDeviceScanService
        {
            public event EventHandler<DeviceEventArgs> DeviceFound;
            public event EventHandler<CyclicDiagnosisStateChangedEventArgs> CyclicDiagnosisStateChanged { add { } remove { } }
            public KeyValuePair<string, string>[] DefaultParameters => new KeyValuePair<string, string>[0];
            public Task ScanDevicesAsync(KeyValuePair<string, string>[] parameters, CancellationTokenSource cancellationTokenSource) => Task.FromResult(true);
            public Task<IDevice> ScanDeviceAsync(ConnectionString address, CancellationTokenSource cancellationTokenSource) => Task.FromResult<IDevice>(null);
            public Task<bool> EnableCyclicDiagnosis() => Task.FromResult(false);
            public Task<bool> DisableCyclicDiagnosis() => Task.FromResult(false);
            public Task<CyclicDiagnosisState> GetCurrentCyclicDiagnosisState() => Task.FromResult(default(CyclicDiagnosisState));
            public void Dispose() { }
            public void Find() => DeviceFound?.Invoke(this, new DeviceEventArgs());
        }

        [Fact]
        public void ScanHandlerAddedAgainBeforeItWasRemoved_StaysSubscribedOnceUntilRemoved()
        {
            // As the REST scan does when the previous scan's wait threw before it removed its handler
            var library = new Library();
            var service = new ScanService();
            var adapter = new IDeviceScanServiceGeneratedAdapter(new IDeviceScanServiceGeneratedRemoteObject(service, library), library);
            int found = 0;
            EventHandler<DeviceEventArgs> onFound = (sender, e) => found++;

            adapter.DeviceFound += onFound;
            adapter.DeviceFound += onFound;
            service.Find();
            Assert.Equal(1, found);

            adapter.DeviceFound -= onFound;
            service.Find();
            Assert.Equal(1, found);
        }
    }
}
