/*
 * Turns per-device firmware update results into localized report text: a state label and a
 * sentence for each device, plus an overall state and an overall conclusion. The constructor
 * replaces a null list with an empty one and works out HasError once, so GetOverallState and
 * GetOverallConclusion reflect the input given at construction. The per-device methods look only
 * at the entry's State and at whether it names a firmware file.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    public class FirmwareStateHandler : IFirmwareStateHandler
    {
        private readonly IEnumerable<FirmwareUpdateDeviceInformation> _updateInfo;
        private readonly string _overallConclusion;
        private readonly string _overallSuccessConclusion;

        /// <summary>
        /// A non-empty overallConclusion also acts as the error message: it forces HasError to true
        /// whatever the entries say.
        /// </summary>
        public FirmwareStateHandler(IEnumerable<FirmwareUpdateDeviceInformation> updateInfo, string overallConclusion, string overallSuccessConclusion = null)
        {
            _updateInfo = updateInfo ?? new FirmwareUpdateDeviceInformation[0];
            _overallConclusion = overallConclusion;
            _overallSuccessConclusion = overallSuccessConclusion;

            CheckOverallErrorState();
        }

        public bool HasError { get; private set; }

        public string GetOverallConclusion()
        {
            if (HasError)
            {
                return string.IsNullOrEmpty(_overallConclusion) ? Resources.SuiteCore_FwReport_UnknownError : _overallConclusion;
            }

            return string.IsNullOrEmpty(_overallSuccessConclusion) ? Resources.SuiteCore_FwReport_OverallSuccess : _overallSuccessConclusion;
        }

        /// <summary>
        /// Each format receives the firmware file name first and the device name second. An Error
        /// entry with no file name is reported as "no firmware found", and any state not listed is
        /// reported as failed.
        /// </summary>
        public string GetConclusion(FirmwareUpdateDeviceInformation updateInfoEntry)
        {
            switch (updateInfoEntry.State)
            {
                case FirmwareUpdateDeviceState.Updated:
                    return string.Format(Resources.SuiteCore_FwReport_Success, updateInfoEntry.FirmwareFilename, updateInfoEntry.DeviceName);
                case FirmwareUpdateDeviceState.AlreadyUpToDate:
                    return string.Format(Resources.SuiteCore_FwReport_Skipped, updateInfoEntry.FirmwareFilename, updateInfoEntry.DeviceName);
                case FirmwareUpdateDeviceState.Error:
                    return string.IsNullOrEmpty(updateInfoEntry.FirmwareFilename) ? 
                        string.Format(Resources.SuiteCore_FwReport_NoFirmwareFound, updateInfoEntry.DeviceName) :
                        string.Format(Resources.SuiteCore_FwReport_Failed, updateInfoEntry.FirmwareFilename, updateInfoEntry.DeviceName);
                default:
                    return string.Format(Resources.SuiteCore_FwReport_Failed, updateInfoEntry.FirmwareFilename, updateInfoEntry.DeviceName);
            }
        }

        /// <summary>
        /// An Error entry without a file name maps to Finished, so a device with no firmware is not
        /// counted as a failure. For example, one Updated entry plus one such Error entry gives
        /// HasError false unless an overall conclusion was passed.
        /// </summary>
        public string GetState(FirmwareUpdateDeviceInformation updateInfoEntry)
        {
            switch (updateInfoEntry.State)
            {
                case FirmwareUpdateDeviceState.Updated:
                case FirmwareUpdateDeviceState.AlreadyUpToDate:
                    return Resources.SuiteCore_FwReport_State_Finished;
                case FirmwareUpdateDeviceState.Error:
                    return string.IsNullOrEmpty(updateInfoEntry.FirmwareFilename) ? 
                        Resources.SuiteCore_FwReport_State_Finished :
                        Resources.SuiteCore_FwReport_State_Error;
                default:
                    return Resources.SuiteCore_FwReport_State_Error;
            }
        }

        public string GetOverallState()
        {
            return HasError ? Resources.SuiteCore_FwReport_State_Error : Resources.SuiteCore_FwReport_State_Finished;
        }

        private void CheckOverallErrorState()
        {
            // HasError compares GetState's text with the error resource, so it follows GetState's
            // mapping exactly. An empty list with no overall conclusion gives false.
            HasError = !string.IsNullOrEmpty(_overallConclusion) || (_updateInfo?.Any(i => GetState(i).Equals(Resources.SuiteCore_FwReport_State_Error)) ?? true);
        }
    }
}
