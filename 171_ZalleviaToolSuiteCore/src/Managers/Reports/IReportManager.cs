/*
 * Builds firmware reports as HTML strings from either a download helper with its device job, or a
 * root device with per-device update entries.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    public interface IReportManager
    {
        string GenerateHtmlReport(FirmwareDownloadHelperBase helper, IDeviceJob deviceJob);

        /// <summary>
        /// The state handler supplies the state and conclusion texts, and the heading prefix goes
        /// in front of the report heading.
        /// </summary>
        string GenerateHtmlReport(IDevice rootDevice, IEnumerable<FirmwareUpdateDeviceInformation> updateInfo,
            IFirmwareStateHandler handler, string headingPrefix);
    }
}
