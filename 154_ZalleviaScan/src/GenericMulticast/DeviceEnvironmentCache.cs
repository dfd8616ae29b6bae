/*
 * Stores string variables per device in memory, under a key made from the device's hardware type
 * id and MAC address. SetEnvironmentVariable creates a device's inner map the first time it is
 * used and overwrites values already stored. GetEnvironmentVariable uses its return value to
 * report whether both the device and the variable exist. Clear removes every device at once.
 */
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast
{
    internal class DeviceEnvironmentCache : IDeviceEnvironmentCache
    {
        /// <summary>
        /// The outer key is the "HardwareTypeId.MAC" string and the inner dictionary maps variable
        /// name to value; both use the default case-sensitive string comparison.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> _deviceEnvironmentVariables = new Dictionary<string, Dictionary<string, string>>();

        private string GetUniqueDeviceIdentification(ScanInformationVar device)
        {
            // For example, hardware type 16 with MAC m gives "16.m", so two devices with the same
            // MAC but different hardware types get separate entries.
            return string.Format("{0}.{1}", device.HardwareTypeId, device.MAC);
        }

        public void Clear()
        {
            _deviceEnvironmentVariables.Clear();
        }

        public bool GetEnvironmentVariable(ScanInformationVar device, string environmentVar, out string value)
        {
            // The out value is set to empty before any early return, so the return value is the
            // only way to tell a missing variable from one stored as an empty string.
            value = string.Empty;
            var devInd = GetUniqueDeviceIdentification(device);
            if (!_deviceEnvironmentVariables.ContainsKey(devInd)) return false;
            var deviceEnvironmentValue = _deviceEnvironmentVariables[devInd];
            if (!deviceEnvironmentValue.ContainsKey(environmentVar)) return false;

            value = deviceEnvironmentValue[environmentVar];
            return true;
        }

        public void SetEnvironmentVariable(ScanInformationVar device, string environmentVar, string environmentValue)
        {
            Dictionary<string, string> devEnv;
            var devInd = GetUniqueDeviceIdentification(device);

            if (!_deviceEnvironmentVariables.ContainsKey(devInd))
            {
                devEnv = new Dictionary<string, string>();
                _deviceEnvironmentVariables.Add(devInd, devEnv);
            }
            else
            {
                devEnv = _deviceEnvironmentVariables[devInd];
            }

            // The indexer adds the variable or overwrites a value already set for this device.
            devEnv[environmentVar] = environmentValue;
        }
    }
}
