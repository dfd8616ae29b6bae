/*
 * Contract for firmware update state. It scans a root device and its sub-devices until a caller's
 * predicate accepts the result, optionally retrying on errors. It also marks devices whose rescan
 * failed, creates and updates report data, and records the requested firmware for each device.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public interface IFirmwareUpdateStateHelper
    {
        string RequestedFirmwareFilename { get; set; }

        /// <summary>
        /// The success predicate receives the root device and its sub-devices together as one
        /// tuple.
        /// </summary>
        Task<IEnumerable<EngtDeviceWrapper>> ScanSubDevices(bool retryInCaseOfError, Func<(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices), bool> successCondition, CancellationToken ct);

        Task<EngtDeviceWrapper> ScanRootDevice(bool retryInCaseOfError, Func<EngtDeviceWrapper, bool> successCondition, CancellationToken ct);

        void RescanFailed(IEnumerable<EngtDeviceWrapper> devices, string errorMessage);

        void CreateFirmwareUpdateReportData(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices);
        void UpdateFirmwareUpdateReportData(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices);
        void CreateOrUpdateAddressToRequestedFirmwareEntry(EngtDeviceWrapper device, string requestedFirmware);
        IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation { get; }
    }
}
