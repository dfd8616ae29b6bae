/*
 * Attaches the RSC device functions to each scanned device whose device type reports RSC support.
 * It listens to the Notify event of ServiceBase and reacts only to the OnDeviceFound notification.
 * For such a device it adds license handling, firmware update and app install functions, which all
 * share one ConnectionManager created in the constructor. Dispose only unsubscribes from Notify,
 * and does so once.
 */
using Zallevia.DeviceServices;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Common.Contract.Log;
using System;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Firmware.Adapter.PLCNext;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.PLCnext.Rsc;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolOptions.Contract;
using Zallevia.FunctionTool.DeviceServices;

namespace Zallevia.FunctionTool.DeviceServices.Rsc
{
    /// <summary>
    /// Device service host for functions executed over RSC.
    /// </summary>
    public class RscServiceHost : ServiceBase, IDisposable
    {
        private readonly IHostDialogService5 _dialogService;
        /// <summary>
        /// Single connection manager shared by every function this host creates, across all
        /// devices.
        /// </summary>
        private readonly IConnectionManager _connectionManager;
        private bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="RscServiceHost"/> class.
        /// </summary>
        /// <param name="dialogService">Host dialog service.</param>
        public RscServiceHost(IHostDialogService5 dialogService)
        {
            _connectionManager = new ConnectionManager();
            _dialogService = dialogService;
            // Stays subscribed for the lifetime of the host until Dispose removes the handler.
            Notify += OnNotify;
        }

        private void OnNotify(string s, object o)
        {
            // Other notifications are ignored; for OnDeviceFound the payload must be an IDevice,
            // or the cast throws.
            if (s == "OnDeviceFound")
            {
                OnDeviceFound((IDevice)o);
            }
        }

        private void OnDeviceFound(IDevice device)
        {
            // Devices other than ScannedDevice get no RSC functions.
            if (device is ScannedDevice)
            {
                // The device type attached to the underlying device decides whether RSC is
                // supported.
                if(((ScannedDevice)device).Device.DeviceTypeAttached.SupportsRSC(((ScannedDevice)device).Device))
                {
                    ((ScannedDevice)device).AddDeviceFunction(new RscLicenseHandlingFunction(_connectionManager, device));
                    ((ScannedDevice)device).AddDeviceFunction(new RscFirmwareUpdateFunction(_connectionManager, _dialogService, device));
                    ((ScannedDevice)device).AddDeviceFunction(new RscAppInstallFunction(_connectionManager, _dialogService, device));
                }
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // The flag makes repeated Dispose calls return without unsubscribing a second time.
            lock (this)
            {
                if (_disposed)
                {
                    return;
                }

                Notify -= OnNotify;
                _disposed = true;
            }
        }
    }
}
