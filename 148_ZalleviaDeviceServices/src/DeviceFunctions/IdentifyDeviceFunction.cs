/*
 * Switches a scanned device's identify action on or off through its container. It also keeps a
 * static, lock-protected list of devices whose identify is active. SayHelloAsync switches identify
 * on, waits three seconds on a pool thread and switches it off, while the On and Off variants each
 * do one step. The list changes only after the container call succeeds. The change-settings,
 * firmware and reboot functions also remove a device from it when they write to or reboot that
 * device.
 */
using Zallevia.Scan;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IdentifyActions = Zallevia.Scan.ScanHandlerContainer.IdentifyActions;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <summary>
    ///   Identify device function implementation for scanned devices.
    /// </summary>
    internal class IdentifyDeviceFunction : ScannedDeviceFunction, ISayHelloDevice
    {
        /// <summary>
        /// Shared by all instances and keyed by the hyphenated hex form of DestinationId, for
        /// example "0A-1B-2C". Access to the list is locked on the list itself, because concurrent
        /// Task.Run callers can update it at the same time.
        /// </summary>
        private static readonly List<string> DevicesExecutingIdentify = new List<string>();

        public IdentifyDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider)
            : base(scannedDevice, serviceProvider, "Identify Device")
        {
            OnGlobalConcurrenciesChanged();
        }

        /// <summary>
        /// If switching on throws, the task faults and the off step never runs.
        /// </summary>
        public Task SayHelloAsync()
        {
            return Task.Run(() =>
            {
                Identify(true);
                Thread.Sleep(3000);
                Identify(false);
            });
        }

        public Task SayHelloOnAsync()
        {
            return Task.Run(() =>
            {
                Identify(true);
            });
        }

        public Task SayHelloOffAsync()
        {
            return Task.Run(() =>
            {
                Identify(false);
            });
        }

        public static bool IsDeviceExecutingIdentify(ScanInformationVar device)
        {
            lock (DevicesExecutingIdentify)
                return DevicesExecutingIdentify.Contains(BitConverter.ToString(device.DestinationId));
        }
        public static void RemoveDeviceFromList(ScanInformationVar device)
        {
            // Remove and Add call IsDeviceExecutingIdentify while already holding the lock; this
            // works because a thread may re-enter a lock it holds.
            lock (DevicesExecutingIdentify)
                if (IsDeviceExecutingIdentify(device))
                    DevicesExecutingIdentify.Remove(BitConverter.ToString(device.DestinationId));
        }

        public static void AddDeviceToList(ScanInformationVar device)
        {
            // The Contains check keeps each DestinationId string in the list at most once.
            lock (DevicesExecutingIdentify)
                if (!IsDeviceExecutingIdentify(device))
                    DevicesExecutingIdentify.Add(BitConverter.ToString(device.DestinationId));
        }

        private void Identify(bool on)
        {
            // Checked on every call, so the off step of SayHelloAsync also throws if a firmware
            // transfer started during the three-second wait.
            if (!CanExecute)
            {
                throw new Exception("Identify not allowed during firmware transfer to any device!");
            }

            try
            {
                ScannedDevice.Container.Identify(ScannedDevice.Device, on ? IdentifyActions.Activate : IdentifyActions.Deactivate);
            }
            catch (ScanHandlerContainerException ex)
            {
                // Known error codes become text that includes the device name, and any other code
                // gives an empty message. This new Exception is not caught by the following
                // clause, because sibling catch clauses do not catch exceptions thrown inside each
                // other.
                var message = string.Empty;
                if (ex.Error == ScanHandlerContainerException.Errors.IdentifyFailed)
                    message = "Identification failed for device " + this.ScannedDevice.Name;
                else if (ex.Error == ScanHandlerContainerException.Errors.IdentifyNotEnabled)
                    message = "Identification not enabled for device " + this.ScannedDevice.Name;
                else if (ex.Error == ScanHandlerContainerException.Errors.IdentifyNotPossible)
                    message = "Identification not possible for device " + this.ScannedDevice.Name;
                throw new Exception(message);
            }
            catch (Exception ex)
            {
                // Any other failure is rewrapped with its message, and the original is kept as the
                // inner exception.
                throw new Exception(ex.Message, ex);
            }

            // Reached only when the container call did not throw.
            if (on)
                AddDeviceToList(ScannedDevice.Device);
            else
                RemoveDeviceFromList(ScannedDevice.Device);
        }

        /// <summary>
        /// Blocks identify while any "Update Firmware" count or the pending-firmware count is
        /// non-zero.
        /// </summary>
        protected override void OnGlobalConcurrenciesChanged()
        {
            CanExecute = GlobalConcurrencies["Update Firmware"] == 0 && GlobalConcurrencies[FirmwarePendingConcurrency] == 0;
        }
    }
}
