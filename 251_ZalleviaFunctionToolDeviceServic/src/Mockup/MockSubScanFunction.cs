/*
 * Simulates a sub-device scan that needs no connection. Connect and Disconnect do nothing, and the
 * scan returns the mock children already built for the owning device. CanExecute follows the same
 * scan and MAC-concurrency rule as the firmware update function.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    /// <inheritdoc />
    public class MockSubScanFunction : MockBaseFunction, ISubDeviceScan
    {
        public const string FunctionName = "EngtSubScan";

        public MockSubScanFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            this.OnGlobalConcurrenciesChanged();
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            var concurrencyName = this.GetMACConcurrencyName();
            this.CanExecute = Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies["Scan"] == 0 && (string.IsNullOrWhiteSpace(concurrencyName)
                                                                                       || Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies[concurrencyName] == 0);
        }

        public bool MustConnectBeforeScan()
        {
            return false;
        }

        public void Connect()
        {
        }

        public Task<IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken cancellationToken)
        {
            // Returns at once and ignores the cancellation token. A device without children yields
            // an empty list instead of null.
            return Task.FromResult((IEnumerable<IDevice>)(ScannedDevice.MockSubScanDevices ?? new List<MockScannedDevice>()));
        }

        public void Disconnect()
        {
        }
    }
}
