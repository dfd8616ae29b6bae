/*
 * Report data for a firmware download: the firmware file, the current version, the error text and
 * a translated Yes or No for the disabled firmware check.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Services.Reports
{
    public class DownloadReportParams : ReportParams
    {
        public string FirmwareFile { get; private set; }
        public string CurrentVersion { get; private set; }
        public string Error { get; private set; }
        public string DisableFirmwareCheck { get; private set; }
                
        /// <summary>
        /// Starts in the ERROR state; only the full constructor can set it to OK.
        /// </summary>
        public DownloadReportParams(IEditorServiceProvider serviceProvider) : base (serviceProvider)
        {
            ReportState = State.ERROR;
        }

        public DownloadReportParams(IEditorServiceProvider serviceProvider, string firmwareFile, string currentVersion, string error, bool disableFirmwareCheck)
            : this(serviceProvider)
        {
            ReportState = State.OK;
            this.FirmwareFile = firmwareFile;
            this.CurrentVersion = currentVersion;
            this.Error = error;
            this.DisableFirmwareCheck = disableFirmwareCheck ? serviceProvider.TransTable.Translate("Yes") : serviceProvider.TransTable.Translate("No");
            // Any non-empty error text turns the state back to ERROR; error must not be null,
            // since Equals is called on it.
            if (!error.Equals(string.Empty)) ReportState = State.ERROR;
        }
    }
}
