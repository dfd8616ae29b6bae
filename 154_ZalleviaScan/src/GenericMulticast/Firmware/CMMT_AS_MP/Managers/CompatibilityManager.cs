/*
 * Decides whether a firmware file may be installed on a given controller and returns the code of
 * the first check that fails. The checks run in a fixed order: the firmware info is present, the
 * device NOC is present, ControllerInfoFactory returns a non-empty controller list for the
 * firmware, and the device compatibility index lies within the firmware's bounds. Last, at least
 * one listed controller must be accepted by deviceInfo.IsCompatible.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using System.Collections.Generic;
using System.Linq;
using CompatibilityManagerReturnCode = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.CompatibilityManagerReturnCode;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers
{
    internal class CompatibilityManager : ICompatibilityManager
    {
        /// <inheritdoc />
        public ScanLogger Logger { get; set; }

        /// <inheritdoc />
        public CompatibilityManagerReturnCode CheckCompatibility(IControllerInfo deviceInfo,
          IFirmwareFileInfo firmwareFileInfo)
        {
            if (firmwareFileInfo == null)
            {
                Logger?.LogInformation("Firmware info is null - no compatibility check possible",
                  null);
                return CompatibilityManagerReturnCode.FailedToParseFirmwareFile;
            }

            if (string.IsNullOrEmpty(deviceInfo.NOC))
            {
                Logger?.LogInformation(
                  "Controller NOC is null or empty - no compatibility check possibly.",
                  null);
                return CompatibilityManagerReturnCode.ParameterMissing;
            }

            // The out value controllerListValidTo is only passed to the logger as extra
            // information and has no effect on the result.
            IReadOnlyCollection<IControllerInfo> unsupportedControllers =
              ControllerInfoFactory.GetMatchingControllersBasedOnAFirmware(firmwareFileInfo,
                Logger, out string controllerListValidTo);
            // An empty controller list is reported as NoCmmtMpControllerDetected before any index
            // comparison is made.
            if (!unsupportedControllers.Any())
            {
                Logger?.LogInformation(
                  $"The control info for the firmware info (version:'{firmwareFileInfo.FirmwareVersion}') could not be found.",
                  controllerListValidTo);
                return CompatibilityManagerReturnCode.NoCmmtMpControllerDetected;
            }

            // The bounds are inclusive: with a minimum of 2 and a maximum of 5, a device index of
            // 2 or 5 passes, while 1 or 6 returns FileIncompatible.
            if (deviceInfo.CompatibilityIndex < firmwareFileInfo.MinimumCompatibilityIndex)
            {
                Logger?.LogInformation(
                  $"Not compatible due to min compatibility index ({firmwareFileInfo.MinimumCompatibilityIndex}) - device comp-index: {deviceInfo.CompatibilityIndex}",
                  controllerListValidTo);
                return CompatibilityManagerReturnCode.FileIncompatible;
            }

            if (deviceInfo.CompatibilityIndex > firmwareFileInfo.MaximumCompatibilityIndex)
            {
                Logger?.LogInformation(
                  $"Not compatible due to max compatibility index ({firmwareFileInfo.MaximumCompatibilityIndex}) - device comp-index: {deviceInfo.CompatibilityIndex}",
                  controllerListValidTo);
                return CompatibilityManagerReturnCode.FileIncompatible;
            }

            // Reached only when the index fits; a single controller for which IsCompatible returns
            // true is enough for Success, and Any stops at the first match.
            if (!unsupportedControllers
              .Any(controllerInfo => deviceInfo.IsCompatible(controllerInfo)))
            {
                Logger?.LogInformation("No matching controller found within the firmware for this device (" + deviceInfo.NOC + ").",
                  controllerListValidTo);
                return CompatibilityManagerReturnCode.FileIncompatible;
            }

            // Success is logged without controllerListValidTo, unlike the failure messages that
            // follow the list lookup.
            Logger?.LogInformation("Matching controller found within the firmware with version " + firmwareFileInfo.FirmwareVersion + "-" + firmwareFileInfo.NOC + " for this device (" + deviceInfo.NOC + ").", null);
            return CompatibilityManagerReturnCode.Success;
        }


    }
}
