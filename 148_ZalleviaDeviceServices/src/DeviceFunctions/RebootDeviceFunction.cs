/*
 * Reboots a scanned device through its container on a pool thread and then drops the device from
 * IdentifyDeviceFunction's list; it refuses while the firmware concurrency counts are non-zero.
 */
using Zallevia.Scan;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;
using System;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <summary>
    ///   Reboot device function implementation for scanned devices.
    /// </summary>
    internal class RebootDeviceFunction : ScannedDeviceFunction, IRebootDevice
    {
        public RebootDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider)
            : base(scannedDevice, serviceProvider, "Reboot Device")
        {
            OnGlobalConcurrenciesChanged();
        }

        public Task RebootDeviceAsync()
        {
            return Task.Run(() =>
            {
                Reboot();
            });
        }

        private void Reboot()
        {
            if (!CanExecute)
            {
                throw new Exception("Reboot not allowed during firmware transfer to any device!");
            }

            try
            {
                ScannedDevice.Container.Reboot(ScannedDevice.Device);
                // Reached only after the reboot call returns, so a failed reboot leaves the
                // identify list as it was.
                IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
            }
            catch (ScanHandlerContainerException ex)
            {
                // Known reboot error codes become text that includes the device name, and other
                // codes give an empty message. The code itself is not passed on.
                var message = string.Empty;
                if (ex.Error == ScanHandlerContainerException.Errors.RebootFailed)
                    message = "Reboot failed for device " + this.ScannedDevice.Name;
                else if (ex.Error == ScanHandlerContainerException.Errors.RebootNotEnabled)
                    message = "Reboot not enabled for device " + this.ScannedDevice.Name;
                else if (ex.Error == ScanHandlerContainerException.Errors.RebootNotPossible)
                    message = "Reboot not possible for device " + this.ScannedDevice.Name;
                throw new Exception(message);
            }
            catch (Exception ex)
            {
                // Other failures keep the original exception as the inner one.
                throw new Exception(ex.Message, ex);
            }
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // Same rule as identify and communication settings: blocked while any "Update
            // Firmware" count or the pending-firmware count is non-zero.
            CanExecute = GlobalConcurrencies["Update Firmware"] == 0 && GlobalConcurrencies[FirmwarePendingConcurrency] == 0;
        }
    }
}
