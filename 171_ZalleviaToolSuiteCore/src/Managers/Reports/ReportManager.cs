/*
 * Renders firmware reports to HTML and saves each one as a file in a fixed folder under
 * ProgramData, returning the full file path. The single-device overload puts the target firmware
 * version in the file name. The multi-device overload names the file after the root device and
 * leaves out the version. Both read the local time once and use it for the report date and the
 * file name.
 */
using System.IO;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    using File = System.IO.File;
    public class ReportManager : IReportManager
    {
        private readonly SystemInstancesBase _systemInstances;
        private readonly string _path = @"C:\ProgramData\Zallevia\Zallevia Automation Suite\Firmware Transfer Reports";

        public ReportManager(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public string GenerateHtmlReport(FirmwareDownloadHelperBase helper, IDeviceJob deviceJob)
        {
            var datetimeNow = DateTime.Now;

            var htmlString =
                new FirmwareTransportReport(_systemInstances.SettingsManager.AppVersion, helper, deviceJob, datetimeNow).ToString();

            var deviceName = helper.Device.Name;
            var deviceType = helper.Device.DeviceType;
            var version = helper.Version;
            
            return SaveReport(htmlString, deviceName, deviceType, version, datetimeNow, "FirmwareTransferReport");
        }

        public string GenerateHtmlReport(IDevice rootDevice, IEnumerable<FirmwareUpdateDeviceInformation> updateInfo, IFirmwareStateHandler stateHandler, string headingPrefix)
        {
            var datetimeNow = DateTime.Now;
            var htmlString =
                new MultiDeviceFirmwareTransportReport(updateInfo, datetimeNow,
                    _systemInstances.SettingsManager.AppVersion, stateHandler, headingPrefix).ToString();

            var deviceName = rootDevice.Name;
            var deviceType = rootDevice.Type;
            // Passing null as the version means SaveReport adds no version suffix.
            return SaveReport(htmlString, deviceName, deviceType, null, datetimeNow, "FirmwareTransferReport");
        }

        private string SaveReport(string htmlString, string deviceName, string deviceType, string version, DateTime datetimeNow, string reportType)
        {
            // Creates the folder if it does not exist; otherwise it returns the existing one.
            var dir = Directory.CreateDirectory(_path);
            // Each character that is invalid in a file name is replaced with a dash, so a device
            // named A/B becomes A-B. A null name or type throws here.
            foreach (var invalidChar in Path.GetInvalidFileNameChars())
            {
                deviceName = deviceName.Replace(invalidChar, '-');
                deviceType = deviceType.Replace(invalidChar, '-');
                if (version != null)
                {
                    version = version.Replace(invalidChar, '-');
                }
            }

            var versionPostfix = string.IsNullOrEmpty(version) ? string.Empty : "_" + version;
            // Produces a name shaped like timestamp_FirmwareTransferReport_type_name_version.html.
            // The timestamp includes milliseconds, so reports saved within the same second get
            // different names.
            var fileName = $@"{dir.FullName}\{datetimeNow:yyyy-MM-dd_HH-mm-ss.fff}_{reportType}_{deviceType}_{deviceName}{versionPostfix}.html";
            // WriteAllText replaces any existing file with the same name.
            File.WriteAllText(fileName, htmlString);
            return fileName;
        }
    }
}
