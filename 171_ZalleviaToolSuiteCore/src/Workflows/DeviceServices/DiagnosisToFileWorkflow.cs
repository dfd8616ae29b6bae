/*
 * Exports device notifications to a CSV file chosen by the user. PreExecuteAsync opens a save
 * dialog seeded with the constructor's file name and keeps the chosen path only on Ok or Yes.
 * MainExecuteAsync checks the path and the data, writes a localized header and then one line per
 * notification, and reports either success or the collected error in a message box. The column
 * delimiter is the current culture's list separator, so the header may use ',' in one locale and
 * ';' in another.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core.Extension;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    public class DiagnosisToFileWorkflow : Workflow
    {
        /// <summary>
        /// Starts as the suggested name and is replaced by the path picked in the dialog.
        /// </summary>
        private string _fileName;

        private readonly IList<DeviceNotification> _notifications;
        /// <summary>
        /// Reason appended to the failure message; it stays null when the export succeeds.
        /// </summary>
        private string _error;

        public DiagnosisToFileWorkflow(IList<DeviceNotification> notifications, string fileName)
        {
            _fileName = fileName;
            _notifications = notifications;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The base result is discarded; only the dialog outcome decides the return value.
            await base.PreExecuteAsync(ct);

            (var file, var result) = await MessageHandler.SelectFileToSaveAsync(
                null,
                new FileFilter("CSV file", ".csv"),
                ".csv",
                _fileName);

            // Any other result, such as a cancel, returns false and keeps the suggested name.
            if (result == MessageOption.Ok || result == MessageOption.Yes)
            {
                _fileName = file;
                return true;
            }

            return false;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            bool ret = false;
            // An empty path or an empty or null list skips writing, but still reaches the failure
            // message below with its reason.
            if (string.IsNullOrEmpty(_fileName))
            {
                _error = "Path was empty";
            }
            else if (_notifications == null || _notifications.Count == 0)
            {
                _error = "No diagnosis data to write";
            }
            else
            {
                try
                {
                    // Disposing the writer flushes it inside the try, so a late write error is
                    // still caught and ret stays false.
                    using (var writer = new StreamWriter(_fileName))
                    {
                        var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                        var header = new StringBuilder();
                        header.Append(Resources.SuiteCore_WF_DiagnosisType + delimiter);
                        header.Append(Resources.SuiteCore_WF_DiagnosisApplication + delimiter);
                        header.Append(Resources.SuiteCore_WF_DiagnosisErrorNumber + delimiter);
                        header.Append(Resources.SuiteCore_WF_DiagnosisUptime + delimiter);
                        header.Append(Resources.SuiteCore_WF_DiagnosisDescription);

                        await writer.WriteLineAsync(header.ToString());
                        foreach (var notification in _notifications)
                        {
                            await writer.WriteLineAsync(notification.NotificationToCsvString());
                        }
                    }
                    // Set only after the writer is disposed, which means a true result implies the
                    // whole file was written without an exception.
                    ret = true;
                }
                catch (Exception ex)
                {
                    _error = ex.Message;
                }
            }
            if (ret)
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_WF_ExportMessage,
                    Resources.SuiteCore_WF_ExportCaption, SeverityLevel.Information);
            }
            else
            {
                // The reason is concatenated directly onto the resource text, e.g. the failure
                // message followed by "No diagnosis data to write".
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_WF_FailedExportMessage + _error,
                    Resources.SuiteCore_WF_ExportCaption, SeverityLevel.Warning);
            }

            return ret;
        }
    }
}
