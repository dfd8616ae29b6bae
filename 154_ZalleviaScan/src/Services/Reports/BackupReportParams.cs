/*
 * Builds the HTML fragments and status for a backup report from three inputs: the selected backup
 * flags, the files found for each flag, and the files that were missing. The full constructor
 * starts at OK and walks every defined flag. It lists each selected flag with its files and drops
 * to WARNING when a selected flag has no entry in availableData. It ends at ERROR when any missing
 * files are given. ReportManager inserts Selection and MissingFiles into the backup template and
 * picks the status icon from ReportState.
 */
using Zallevia.EditorSDK;
using System.Collections.Generic;

namespace Zallevia.Scan.Services.Reports
{
    public class BackupReportParams : ReportParams
    {
        /// <summary>
        /// Both texts stay null when nothing is appended, and ReportManager then replaces their
        /// placeholders with nothing.
        /// </summary>
        public string Selection { get; private set; }
        public string MissingFiles { get; private set; }

        /// <summary>
        /// Used alone, this constructor leaves the report in ERROR with no text.
        /// </summary>
        public BackupReportParams(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
            this.ReportState = State.ERROR;
        }

        public BackupReportParams(IEditorServiceProvider serviceProvider, DeviceType.BackupSelection selectedData, Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, List<ServiceFile> missingFiles) : this(serviceProvider)
        {
            this.ReportState = State.OK;

            foreach (DeviceType.BackupSelection value in System.Enum.GetValues(typeof(DeviceType.BackupSelection)))
            {
                // A flag counts as selected only when all its bits are set in selectedData. For
                // example, if selectedData holds A and B, then A and B pass and every other flag
                // fails.
                if (value != DeviceType.BackupSelection.NONE && // skip
                    value == (value & selectedData)) // selected value?
                {
                    if (availableData.ContainsKey(value))
                    {
                        Selection += $"{serviceProvider.TransTable.Translate(System.Enum.GetName(typeof(DeviceType.BackupSelection), value))}<br/>";
                        foreach (ServiceFile f in availableData[value])
                        {
                            // Each file path is indented and shown smaller, and doubled slashes in
                            // the URI path are collapsed, so "/a//b" becomes "/a/b".
                            Selection += $"<font size=\"-1\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;{new System.UriBuilder(f.Uri).Path.Replace("//", "/")}</font><br/>";
                        }
                    }
                    else
                    {
                        // A selected flag without available data only lowers the state to WARNING,
                        // and the missing-files check below can still raise it to ERROR.
                        ReportState = State.WARNING;
                        Selection += $"{serviceProvider.TransTable.Translate(System.Enum.GetName(typeof(DeviceType.BackupSelection), value))} <font color=\"{RED}\"><b>- not available!</b></font><br/>";
                    }
                }
            }

            if (missingFiles != null && missingFiles.Count > 0)
            {
                // For backups, any missing file makes the whole report ERROR and overrides a
                // WARNING set in the loop.
                ReportState = State.ERROR;

                foreach (ServiceFile f in missingFiles)
                {
                    MissingFiles += $"<font size=\"-1\">{new System.UriBuilder(f.Uri).Path.Replace("//", "/")}</font><br/>";
                }
            }
        }
    }
}
