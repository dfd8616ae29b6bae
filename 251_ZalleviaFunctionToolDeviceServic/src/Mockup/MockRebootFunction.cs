/*
 * Simulates rebooting a mocked device by waiting two seconds, and refuses whenever CanExecute is
 * false.
 */
namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    using System;
    using System.Threading.Tasks;

    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;

    /// <inheritdoc />
    public class MockRebootFunction : MockBaseFunction, IRebootDevice
    {
        public const string FunctionName = "Reboot Device";

        public MockRebootFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            this.OnGlobalConcurrenciesChanged();
        }

        public async Task RebootDeviceAsync()
        {
            if (!this.CanExecute)
            {
                throw new Exception("Identify not allowed during firmware transfer to any device!");
            }

            await Task.Delay(2000);
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // Uses the same rule as identify: any counted firmware transfer or pending firmware,
            // on any device, blocks the reboot. The constructor applies this rule once, so
            // CanExecute is set from creation.
            this.CanExecute = Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies[MockFirmwareUpdateFunction.FunctionName] == 0
                              && Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies["FirmwarePending"] == 0;
        }
    }
}
