/*
 * Mock network settings function that waits two seconds instead of writing anything. CanExecute is
 * false while the firmware update or pending firmware counter is nonzero, and a call made then
 * throws before the delay.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;
using Zallevia.Smi;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockChangeCommunicationSettingsFunction : MockBaseFunction, IChangeCommunicationSettings
    {
        public const string FunctionName = "Network Settings";

        public MockChangeCommunicationSettingsFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            OnGlobalConcurrenciesChanged();
        }

        public async Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            if (!CanExecute)
            {
                throw new Exception(
                    @"Settings change not allowed during firmware transfer to any device!");
            }

            await Task.Delay(2000);
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // These counters are not keyed by device, so a transfer to any other device also
            // blocks settings changes.
            CanExecute = GlobalConcurrencies["Update Firmware"] == 0 && GlobalConcurrencies["FirmwarePending"] == 0;
        }
    }
}
