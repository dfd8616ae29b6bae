/*
 * Simulates identifying a mocked device. Each of the three calls only waits, but first throws when
 * CanExecute is false. The override recomputes CanExecute from the global counters for firmware
 * transfers and pending firmware.
 */
namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    using System;
    using System.Threading.Tasks;

    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;

    /// <inheritdoc />
    public class MockIdentifyFunction : MockBaseFunction, ISayHelloDevice
    {
        public const string FunctionName = "Identify Device";

        public MockIdentifyFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            this.OnGlobalConcurrenciesChanged();
        }

        public async Task SayHelloAsync()
        {
            if (!this.CanExecute)
            {
                throw new Exception("Identify not allowed during firmware transfer to any device!");
            }

            // The plain identify waits two seconds, while the on and off calls wait 200 ms each.
            await Task.Delay(2000);
        }

        public async Task SayHelloOnAsync()
        {
            if (!this.CanExecute)
            {
                throw new Exception("Identify not allowed during firmware transfer to any device!");
            }

            await Task.Delay(200);
        }

        public async Task SayHelloOffAsync()
        {
            if (!this.CanExecute)
            {
                throw new Exception("Identify not allowed during firmware transfer to any device!");
            }

            await Task.Delay(200);
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // A non-zero count under the firmware update function's name or under FirmwarePending
            // blocks identify on every mock device, not only on the device being updated.
            this.CanExecute = Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies[MockFirmwareUpdateFunction.FunctionName] == 0
                              && Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies["FirmwarePending"] == 0;
        }
    }
}
