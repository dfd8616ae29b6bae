/*
 * Adds a DeviceFilterFunction to each scanned device reported through the static
 * ServiceBase.Notify event. The constructor subscribes, OnNotify forwards only the device-found
 * message, and Dispose detaches the handler.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.DeviceJob;
using Zallevia.SuiteUI.Contract.Dialog;
using System;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public class MiscellaneousServiceHost : ServiceBase, IDisposable
    {
        private readonly IHostDialogService5 _dialogService;

        private bool _disposed = false;

        public MiscellaneousServiceHost(IHostDialogService5 dialogService)
        {
            _dialogService = dialogService;
            ServiceBase.Notify += OnNotify;
        }

        private void OnNotify(string s, object o)
        {
            // Any other message is ignored. For this message the payload must be an IDevice, or
            // the cast throws.
            if (s == "OnDeviceFound") { OnDeviceFound((IDevice)o); }
        }

        private void OnDeviceFound(IDevice device)
        {
            if (device is ScannedDevice scanned)
            {
                scanned.AddDeviceFunction(new DeviceFilterFunction());
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                // The flag is checked under the lock so a second Dispose does not unsubscribe
                // again. Until Dispose runs, the static event keeps this host reachable and still
                // handling messages.
                if (_disposed)
                    return;

                ServiceBase.Notify -= OnNotify;

                _disposed = true;
            }
        }
    }
}
