/*
 * Reads a scanned device's version strings from the scan handler matched to that device, either
 * directly or on a thread-pool thread.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    class VersionDeviceFunction : ScannedDeviceFunction, IDeviceVersion
    {
        public VersionDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider, string name = "Device Version") : base(scannedDevice, serviceProvider, name)
        {
        }

        public async Task<Dictionary<string, string>> GetDeviceVersionAsync()
        {
            var res = await Task.Run(() =>
            {
                return GetDeviceVersion();
            });

            // Copies the handler's result into a new dictionary that uses the default key
            // comparer, so callers never get the handler's own instance.
            return res.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        public Dictionary<string, string> GetDeviceVersion()
        {
            // The scan handler is looked up again on every call rather than cached.
            var handler = ScannedDevice.Container.GetScanHandlers().GetScanHandler(ScannedDevice.Device);
            return handler.RetrieveVersions(ScannedDevice.Device);
        }
    }
}
