/*
 * Mock data-source enrichment that completes at once with true and does no work.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockEnrichDataSourceFunction: MockBaseFunction, IEnrichDataSource
    {
        public MockEnrichDataSourceFunction(IDeviceFunction function, MockScannedDevice scannedDevice) 
            : base(function, scannedDevice)
        {
            OnGlobalConcurrenciesChanged();
        }

        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction = false)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// A rescan is reported as needed only when the scanned device has at least one sub-scan
        /// device; a null device or list yields false.
        /// </summary>
        public bool IsRescanNeeded => ScannedDevice?.MockSubScanDevices?.Any() ?? false;
    }
}
