/*
 * Builds the HTML fragments and status for a restore report from the selected flags, the files
 * found for each flag and the files that were missing. The full constructor starts at OK and lists
 * each selected flag with its indented file paths. It drops to WARNING when a selected flag has no
 * data or any missing files are given. Unlike the backup report, missing files never raise the
 * state to ERROR here. ReportManager inserts Selection and MissingFiles into the restore template
 * and picks the icon from ReportState.
 */
using Zallevia.EditorSDK;
using System.Collections.Generic;

namespace Zallevia.Scan.Services.Reports
{
    public class RestoreReportParams : ReportParams
    {
        public string Selection { get; private set; }
        public string MissingFiles { get; private set; }

        /// <summary>
        /// Used alone, this constructor leaves the report in ERROR with null Selection and
        /// MissingFiles.
        /// </summary>
        public RestoreReportParams(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
            this.ReportState = State.ERROR;
        }

        public RestoreReportParams(IEditorServiceProvider serviceProvider, DeviceType.BackupSelection selectedData, Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, List<ServiceFile> missingFiles) : this(serviceProvider)
        {
            this.ReportState = State.OK;

            foreach (DeviceType.BackupSelection value in System.Enum.GetValues(typeof(DeviceType.BackupSelection)))
            {
                // Only flags whose bits are all set in selectedData are listed.
                if (value != DeviceType.BackupSelection.NONE && // skip
                    value == (value & selectedData)) // selected value?
                {
                    if (availableData.ContainsKey(value))
                    {
                        Selection += $"{serviceProvider.TransTable.Translate(System.Enum.GetName(typeof(DeviceType.BackupSelection), value))}<br/>";
                        foreach (ServiceFile f in availableData[value])
                        {
                            Selection += $"<font size=\"-1\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;{new System.UriBuilder(f.Uri).Path.Replace("//", "/")}</font><br/>";
                        }
                    }
                    else
                    {
                        // A missing selected flag and missing files both lead to the same WARNING,
                        // so no combination of inputs reaches ERROR after the OK start.
                        ReportState = State.WARNING;
                        Selection += $"{serviceProvider.TransTable.Translate(System.Enum.GetName(typeof(DeviceType.BackupSelection), value))} <font color=\"{RED}\"><b>- not available!</b></font><br/>";
                    }
                }
            }

            if (missingFiles != null && missingFiles.Count > 0)
            {
                // The file paths are collapsed the same way as in Selection, so "/a//b" shows as
                // "/a/b".
                ReportState = State.WARNING;

                foreach (ServiceFile f in missingFiles)
                {
                    MissingFiles += $"<font size=\"-1\">{new System.UriBuilder(f.Uri).Path.Replace("//", "/")}</font><br/>";
                }
            }
        }
    }
}
