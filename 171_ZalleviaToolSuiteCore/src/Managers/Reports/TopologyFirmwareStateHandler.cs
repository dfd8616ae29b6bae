using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Properties;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    /// <summary>
    /// Implementation of a state handler for topology firmware update reports.
    /// </summary>
    /// <seealso cref="ITopologyFirmwareStateHandler" />
    public class TopologyFirmwareStateHandler : ITopologyFirmwareStateHandler
    {
        /// <summary>
        /// Defines information about firmware updates.
        /// </summary>
        private readonly IEnumerable<FirmwareUpdateDeviceInformation> _updateInfo;

        /// <summary>
        /// The overall failure reason conclusion.
        /// </summary>
        private readonly string _overallConclusion;

        /// <summary>
        /// Initializes a new instance of the <see cref="TopologyFirmwareStateHandler" /> class.
        /// </summary>
        /// <param name="updateInfo">Information about updates.</param>
        /// <param name="overallConclusion">The overall conclusion.</param>
        public TopologyFirmwareStateHandler(IEnumerable<FirmwareUpdateDeviceInformation> updateInfo, string overallConclusion)
        {
            // A null list becomes an empty array, so later Any() and foreach calls never see null;
            // with no entries and no overall conclusion, HasError stays false.
            _updateInfo = updateInfo ?? new FirmwareUpdateDeviceInformation[]{};
            _overallConclusion = overallConclusion;

            // Runs last in the constructor because it reads both fields, and it calls GetState, so
            // HasError is fixed once here and never recomputed.
            CheckOverallErrorState();
        }

        #region ITopologyFirmwareStateHandler Members

        /// <summary>
        /// Gets a value indicating whether there is at least one device with an error state in the report.
        /// </summary>
        public bool HasError { get; private set; }

        /// <summary>
        /// Returns the overall conclusion or an default unknown error message if an overall error occurred.
        /// </summary>
        /// <returns>The failure conclusion.</returns>
        public string GetOverallConclusion()
        {
            // An overall conclusion alone can set HasError, even when every device state is
            // Finished.
            if (HasError)
            {
                if (string.IsNullOrEmpty(_overallConclusion))
                {
                    // HasError is true only through a failed device here, because a non-empty
                    // overall conclusion would have been returned below; the message stands in for
                    // that missing text.
                    return Resources.SuiteCore_FwReport_UnknownError;
                }

                return _overallConclusion;
            }

            // No error state detected, we can assume that all updates were successful
            return Resources.SuiteCore_FwReport_OverallSuccess;
        }

        /// <summary>
        /// Generates the conclusion of a firmware update process. It returns an success message if the update was successful,
        /// skipped or failed after transfer end.
        /// </summary>
        /// <param name="updateInfoEntry">Defines information about firmware updates.</param>
        /// <returns>The conclusion of the update process based on the update state.</returns>
        public string GetConclusion(FirmwareUpdateDeviceInformation updateInfoEntry)
        {
            // A null entry throws NullReferenceException here, since State is read without a
            // check.
            switch (updateInfoEntry.State)
            {
                case FirmwareUpdateDeviceState.Updated:
                    return string.Format(Resources.SuiteCore_FwReport_Success, updateInfoEntry.FirmwareFilename,
                        updateInfoEntry.DeviceName);

                case FirmwareUpdateDeviceState.Skipped:
                    return string.Format(Resources.SuiteCore_FwReport_Skipped, updateInfoEntry.FirmwareFilename,
                        updateInfoEntry.DeviceName);

                // NoMatchingFirmware is split on the file name: with a file it is reported as a
                // failure, without one as "no firmware found".
                case FirmwareUpdateDeviceState.NoMatchingFirmware:
                    if (!string.IsNullOrEmpty(updateInfoEntry.FirmwareFilename))
                    {
                        return string.Format(Resources.SuiteCore_FwReport_Failed, updateInfoEntry.FirmwareFilename, updateInfoEntry.DeviceName);
                    }

                    // The transfer end was successful but it failed on firmware update because no firmware corresponding to
                    // the connected device was found, for example, someone entered a wrong address ex. 127.0.0.3
                    return string.Format(Resources.SuiteCore_FwReport_NoFirmwareFound, updateInfoEntry.DeviceName);

                // Every state not listed above, including ones added to the enum later, is
                // reported as a failure.
                default:
                    return string.Format(Resources.SuiteCore_FwReport_Failed, updateInfoEntry.FirmwareFilename,
                        updateInfoEntry.DeviceName);
            }
        }

        /// <summary>
        /// Gets a translated state of an update process.
        /// </summary>
        /// <param name="updateInfoEntry">Defines information about firmware updates.</param>
        /// <returns>A translated <see cref="FirmwareUpdateDeviceState" />.</returns>
        public string GetState(FirmwareUpdateDeviceInformation updateInfoEntry)
        {
            // This mapping must stay in step with GetConclusion, and CheckOverallErrorState counts
            // the Error text returned here, so changing it changes HasError.
            switch (updateInfoEntry.State)
            {
                case FirmwareUpdateDeviceState.Updated:
                case FirmwareUpdateDeviceState.Skipped:
                    return Resources.SuiteCore_FwReport_State_Finished;

                // Without a file name this counts as Finished and does not raise HasError; with
                // one it is an Error.
                case FirmwareUpdateDeviceState.NoMatchingFirmware:
                    if (!string.IsNullOrEmpty(updateInfoEntry.FirmwareFilename))
                    {
                        return Resources.SuiteCore_FwReport_State_Error;
                    }

                    // It failed on firmware update because there is no firmware corresponding to
                    // the connected device found (may due wrong address or baudrate e.g. 127.0.0.3)
                    return Resources.SuiteCore_FwReport_State_Finished;

                default:
                    return Resources.SuiteCore_FwReport_State_Error;
            }
        }

        /// <summary>
        /// Generates the overall state of an topology firmware update report. It returns an success message if the update was successful,
        /// skipped or failed after transfer end or an error message if an overall error occurred.
        /// </summary>
        /// <returns>The overall conclusion of the update process.</returns>
        public string GetOverallState()
        {
            if (HasError)
            {
                return Resources.SuiteCore_FwReport_State_Error;
            }

            // No error state detected, we can assume that all updates were successful
            return Resources.SuiteCore_FwReport_State_Finished;
        }
        #endregion

        /// <summary>
        /// Checks whether an overall error occurred or any update has failed.
        /// </summary>
        private void CheckOverallErrorState()
        {
            // Any non-empty overall conclusion marks the report as failed without looking at the
            // devices.
            if (string.IsNullOrEmpty(_overallConclusion))
            {
                var updateInfos = _updateInfo;
                // The result rests on comparing localized resource strings, so State_Error and
                // State_Finished must always differ in every culture. The null check never fires,
                // because the constructor already replaced null.
                HasError = updateInfos == null || updateInfos.Any(i => GetState(i).Equals(Resources.SuiteCore_FwReport_State_Error));
            }
            else
            {
                // An overall error occurred
                HasError = true;
            }
        }
    }
}
