/*
 * Reads a scanned device's version information by finding the scan handler that serves the device
 * and asking it for the versions. The asynchronous method runs the synchronous lookup on the
 * thread pool and hands back a new dictionary built from the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Exceptions;
using Zallevia.Connection.Contract.Device.DeviceFunctionParameters;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract;
using Zallevia.Data.Classes.Devices;
using Zallevia.Data.Classes.Devices.v10;
using Zallevia.Scan.Exceptions;
using Zallevia.Scan;
using Zallevia.Scan.Handlers.Multicast;
using Zallevia.Scan.TaltetoMulticast.Handlers.Multicast;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <summary>
    /// Retrieves the version information of the device
    /// </summary>
    internal class DeviceVersionFunction : BaseDeviceFunction, IDeviceVersion
    {
        #region constructor

        /// <summary>
        /// The name defaults to "Device Version" when the caller gives none.
        /// </summary>
        public DeviceVersionFunction(ScannedDevice scannedDevice, string name = "Device Version")
            : base(scannedDevice, name)
        {
        }

        #endregion

        #region IDeviceVersion async Methods

        /// <summary>
        /// Retrieves the version information of the device asynchronous.
        /// </summary>
        public async Task<Dictionary<string, string>> GetDeviceVersionAsync()
        {
            // Task.Run keeps the blocking handler call off the caller's thread.
            Dictionary<string, string> res = await Task.Run(() => GetDeviceVersion());
            // Copies the pairs into a new dictionary that uses the default string comparer.
            return res.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        #endregion

        public Dictionary<string, string> GetDeviceVersion()
        {
            // The handler is looked up again on every call rather than cached.
            var sh = ScannedDevice.Container.GetScanHandlers().GetScanHandler(ScannedDevice.Device);
            return sh.RetrieveVersions(ScannedDevice.Device);
        }
    }
}
