/*
 * Tracks firmware update results for a gateway and the devices under it, keyed by an address
 * string. CreateFirmwareUpdateReportData records each device's version before the update with
 * state Unknown, and CreateOrUpdateAddressToRequestedFirmwareEntry records the firmware asked for.
 * After a rescan through ScanRootDevice or ScanSubDevices, with optional retries,
 * UpdateFirmwareUpdateReportData compares the new version and sets the state; RescanFailed writes
 * an error message instead. Both dictionaries are plain Dictionary instances with no locking.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.DeviceServices;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class FirmwareUpdateStateHelper : IFirmwareUpdateStateHelper
    {
        /// <summary>
        /// Only addresses entered by CreateFirmwareUpdateReportData are changed later, since the
        /// update and rescan-failure paths skip unknown addresses.
        /// </summary>
        private readonly Dictionary<string, FirmwareUpdateDeviceInformation> _addressToUpdateInfoDictionary = new();
        /// <summary>
        /// The requested value may be a full file name; comparisons also try its extracted version
        /// part.
        /// </summary>
        private readonly Dictionary<string, string> _addressToRequestedFirmwareVersionDictionary = new();

        public FirmwareUpdateStateHelper(IDevice engtGateway)
        {
            EngtGateway = engtGateway;
        }

        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation => _addressToUpdateInfoDictionary.Values;
        /// <summary>
        /// When set and non-empty, this name replaces the firmware loader's data name in new report
        /// entries.
        /// </summary>
        public string RequestedFirmwareFilename { get; set; }
        private IDevice EngtGateway { get; }

        /// <summary>
        /// Returns the first match of the version pattern, or the input unchanged when nothing
        /// matches.
        /// </summary>
        public static string GetFirmwareVersion(string firmwareName)
        {
            var match = VersionStringComparer.VersionPattern.Match(firmwareName);
            return match.Success ? match.Value : firmwareName;
        }

        private static string GetAddress(EngtDeviceWrapper device) =>
            $"{device.ConnectionStrings[0].Value}/{device.ConnectionStrings[0].GetParameterOrDefault("AdditionalAddress")}";

        public async Task<IEnumerable<EngtDeviceWrapper>> ScanSubDevices(bool retryInCaseOfError, Func<(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices), bool> successCondition, CancellationToken ct)
        {
            var subScanFunction = EngtGateway.GetDeviceFunction<EngpEngtSubScanFunction>();

            // With retries on, there are up to six scans, five seconds apart. The last result is
            // returned even if it never met the condition, and only the sub-device list is passed
            // back.
            var (_, devices) = await RetryAsync(
                operation: () => subScanFunction.ScanDevicesAsync(),
                successCondition: successCondition,
                maxRetries: retryInCaseOfError ? 5 : 0,
                delayMilliseconds: 5000,
                ct: ct);

            return devices;
        }

        public async Task<EngtDeviceWrapper> ScanRootDevice(bool retryInCaseOfError, Func<EngtDeviceWrapper, bool> successCondition, CancellationToken ct)
        {
            var subScanFunction = EngtGateway.GetDeviceFunction<EngpEngtSubScanFunction>();

            return await RetryAsync(
                operation: () => subScanFunction.ScanRootDeviceAsync(),
                successCondition: successCondition,
                maxRetries: retryInCaseOfError ? 5 : 0,
                delayMilliseconds: 5000,
                ct: ct);
        }

        /// <summary>
        /// Keeps each existing entry's fields, puts the error message where the current version
        /// normally goes and sets the state to Updated; devices without an entry are skipped.
        /// </summary>
        public void RescanFailed(IEnumerable<EngtDeviceWrapper> devices, string errorMessage)
        {
            foreach (var device in devices)
            {
                var address = GetAddress(device);
                if (_addressToUpdateInfoDictionary.TryGetValue(address, out var info))
                {
                    _addressToUpdateInfoDictionary[address] = new FirmwareUpdateDeviceInformation(
                        info.DeviceName,
                        info.DeviceType,
                        info.Type,
                        info.PartNumber,
                        info.ProductKey,
                        address,
                        info.Mac,
                        info.SerialNumber,
                        errorMessage,
                        info.PreviousFirmwareVersion,
                        info.FirmwareFilename,
                        FirmwareUpdateDeviceState.Updated);
                }
            }
        }

        public void CreateFirmwareUpdateReportData(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices)
        {
            if (rootDevice != null)
            {
                // The root device takes the gateway's MAC and serial number from the gateway's
                // first connection string instead of its own additional information.
                var mac = EngtGateway.ConnectionStrings[0].GetParameterOrDefault("MAC");
                var serialNumber = EngtGateway.ConnectionStrings[0].GetParameterOrDefault("SerialNumber");
                CreateFirmwareUpdateReportData(rootDevice, mac, serialNumber);
            }

            foreach (var subDevice in subDevices.Safe())
            {
                CreateFirmwareUpdateReportData(subDevice);
            }
        }

        public void UpdateFirmwareUpdateReportData(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices)
        {
            if(rootDevice != null)
            {
                var mac = EngtGateway.ConnectionStrings[0].GetParameterOrDefault("MAC");
                var serialNumber = EngtGateway.ConnectionStrings[0].GetParameterOrDefault("SerialNumber");
                UpdateFirmwareUpdateReportData(rootDevice, mac, serialNumber);
            }
            
            foreach (var subDevice in subDevices.Safe())
            {
                UpdateFirmwareUpdateReportData(subDevice);
            }
        }

        /// <summary>
        /// A null device is ignored; a later call for the same address overwrites the earlier
        /// request.
        /// </summary>
        public void CreateOrUpdateAddressToRequestedFirmwareEntry(EngtDeviceWrapper device, string requestedFirmware)
        {
            if (device == null)
                return;

            var address = GetAddress(device);
            _addressToRequestedFirmwareVersionDictionary[address] = requestedFirmware;
        }

        private void CreateFirmwareUpdateReportData(EngtDeviceWrapper device, string mac = null, string serialNumber = null)
        {
            if (device == null) return;
            var address = GetAddress(device);

            // Overwrites any earlier entry. The device's current version becomes the previous
            // version, and the current-version slot holds the Unknown resource text until the
            // update data replaces it.
            _addressToUpdateInfoDictionary[address] = new FirmwareUpdateDeviceInformation(
                device.Name,
                device.ConnectionStrings?[0].GetParameterOrDefault("DeviceType"),
                device.Type,
                device.Partnumber,
                device.ProductKey,
                address,
                mac ?? device.GetAdditionalInformationOrDefault("MAC"),
                serialNumber ?? device.GetAdditionalInformationOrDefault("SerialNumber"),
                Resources.DeviceServices_Unknown,
                device.FirmwareVersion,
                string.IsNullOrEmpty(RequestedFirmwareFilename) ? device.DeviceType.FirmwareLoader.DataName : RequestedFirmwareFilename,
                FirmwareUpdateDeviceState.Unknown);
        }

        private void UpdateFirmwareUpdateReportData(EngtDeviceWrapper device, string mac = null, string serialNumber = null)
        {
            if (device == null) return;
            var address = GetAddress(device);

            // Without an entry from before the update nothing is recorded, because there is no
            // previous version to compare with.
            if (_addressToUpdateInfoDictionary.TryGetValue(address, out var existingInfo))
            {
                // Compares the newly read version with the one recorded before updating; a missing
                // requested entry passes null.
                var state = GetFirmwareUpdateDeviceState(
                    device.FirmwareVersion,
                    existingInfo.PreviousFirmwareVersion,
                    _addressToRequestedFirmwareVersionDictionary.TryGetValue(address, out var requestedVersion) ? requestedVersion : null);

                _addressToUpdateInfoDictionary[address] = new FirmwareUpdateDeviceInformation(
                    existingInfo.DeviceName,
                    existingInfo.DeviceType,
                    existingInfo.Type,
                    existingInfo.PartNumber,
                    existingInfo.ProductKey,
                    address,
                    existingInfo.Mac,
                    existingInfo.SerialNumber,
                    device.FirmwareVersion,
                    existingInfo.PreviousFirmwareVersion,
                    existingInfo.FirmwareFilename,
                    state);
            }
        }

        /// <summary>
        /// AlreadyUpToDate: unchanged and already at the requested version; NotUpdated: unchanged
        /// and not at it; Updated: changed and now matches. Versions are compared either in full or
        /// by their extracted version part, so "fw_1.2.3.bin" matches "1.2.3". An empty current
        /// version, or a change to something other than the request, leaves Unknown.
        /// </summary>
        private static FirmwareUpdateDeviceState GetFirmwareUpdateDeviceState(
            string currentFirmwareVersion, string previousFirmwareVersion, string requestedFirmwareVersion)
        {
            var updateState = FirmwareUpdateDeviceState.Unknown;
            requestedFirmwareVersion ??= string.Empty;

            if (!string.IsNullOrEmpty(currentFirmwareVersion))
            {
                // Trace: current "1.2.3", previous "1.2.0", requested "1.2.3" fails the first two
                // branches because the versions differ, then matches the third and gives Updated.
                if (currentFirmwareVersion.Equals(previousFirmwareVersion) &&
                    (previousFirmwareVersion.Equals(requestedFirmwareVersion) || 
                     GetFirmwareVersion(previousFirmwareVersion).Equals(GetFirmwareVersion(requestedFirmwareVersion))))
                {
                    updateState = FirmwareUpdateDeviceState.AlreadyUpToDate;
                }
                else if(currentFirmwareVersion.Equals(previousFirmwareVersion) && !previousFirmwareVersion.Equals(requestedFirmwareVersion)
                        && !GetFirmwareVersion(previousFirmwareVersion).Equals(GetFirmwareVersion(requestedFirmwareVersion)))
                {
                    updateState = FirmwareUpdateDeviceState.NotUpdated;
                }
                else if (!currentFirmwareVersion.Equals(previousFirmwareVersion) &&
                         (currentFirmwareVersion.Equals(requestedFirmwareVersion) || 
                          GetFirmwareVersion(currentFirmwareVersion).Equals(GetFirmwareVersion(requestedFirmwareVersion))))
                {
                    updateState = FirmwareUpdateDeviceState.Updated;
                }
            }

            return updateState;
        }

        /// <summary>
        /// The first attempt runs at once, and each retry waits delayMilliseconds first. Exceptions
        /// are swallowed until the final attempt, which rethrows. A null condition accepts the
        /// first result, and an unmet condition on every attempt returns the last result. After
        /// cancellation each remaining delay throws at once, so the loop ends by rethrowing on the
        /// final attempt without calling the operation again.
        /// </summary>
        private async Task<T> RetryAsync<T>(Func<Task<T>> operation, Func<T, bool> successCondition, int maxRetries, int delayMilliseconds, CancellationToken ct)
        {
            var retryCount = 0;
            T result = default;

            do
            {
                try
                {
                    if (retryCount > 0)
                    {
                        await Task.Delay(delayMilliseconds, ct);
                    }

                    result = await operation();

                    if (successCondition == null || successCondition(result))
                    {
                        return result;
                    }
                }
                catch
                {
                    if (retryCount >= maxRetries)
                    {
                        throw;
                    }
                }

                // maxRetries 0 allows exactly one attempt; 5 allows six.
                retryCount++;
            } while (retryCount <= maxRetries);

            return result;
        }
    }
}
