using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Zallevia.Scan.Forms.Restore;
using Zallevia.Scan.Services.Reports;
using Zallevia.Sys.Persistance;
using Zallevia.EditorSDK;
using System.ComponentModel;

namespace Zallevia.Scan.Services
{
    /// <summary>
    /// This class provides services for the restore of slave devices.
    /// </summary>
    public class RestoreManager
    {
        /// <summary>
        /// Used as the untranslated key for every message box caption.
        /// </summary>
        private const string title = "Restore";

        private IRestoreGui restoreGui;
        private IBackupService service;
        private ScanInformationVar scanInformationVar;
        private uint communicationTimeout;
        private String lastAction;
        private bool isRestoreRunning;

        /// <summary>
        /// Gets or sets the ServiceProvider which supplies the translation table.
        /// </summary>
        /// <value>
        /// The ServiceProvider.
        /// </value>
        private IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreManager"/> class.
        /// </summary>
        /// <param name="serviceProvider">The ServiceProvider which supplies the translation table.</param>
        public RestoreManager(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Restores the specified parent window.
        /// </summary>
        /// <param name="parentWindow">The parent window.</param>
        /// <param name="scanInformationVar">The scan information var.</param>
        /// <param name="communicationTimeout">The communication timeout.</param>
        public void Restore(IWin32Window parentWindow, ScanInformationVar scanInformationVar, uint communicationTimeout) {
            // Initialize restore manager members
            this.scanInformationVar = scanInformationVar;
            this.communicationTimeout = communicationTimeout;
            // Update backup service
            service = scanInformationVar.DeviceTypeAttached.BackupService(scanInformationVar, ServiceProvider, false, communicationTimeout);

            // Create restore GUI
            restoreGui = new Zallevia.Scan.Forms.Restore.Restore(ServiceProvider, scanInformationVar)
            {
                Directory = Settings.Get("KeyBackupDirectory").GetStringValue(),
                User = service.DefaultUser,
                Password = service.DefaultPassword
            };

            restoreGui.OnStart += new EventHandler<EventArgs>(RestoreGuiStartRestore);
            restoreGui.Closing += new EventHandler<CancelEventArgs>(RestoreGuiClosing);

            // Open restore GUI
            restoreGui.ShowDialog(parentWindow);

            // Unregister the handlers added above before the GUI is disposed.
            restoreGui.Closing -= new EventHandler<CancelEventArgs>(RestoreGuiClosing);
            restoreGui.OnStart -= new EventHandler<EventArgs>(RestoreGuiStartRestore);

            // Dispose GUI
            restoreGui.Dispose();


        }

        private void RestoreGuiStartRestore(object sender, EventArgs e)
        {
            // Start restore in worker thread, unless a restore is already running
            if (isRestoreRunning) return;
            isRestoreRunning = true;
            // A new run shows its first progress message even if the last run ended with it.
            lastAction = null;
            Thread restoreWorker = new Thread(WorkerThread);
            restoreWorker.Start();
        }

        /// <summary>
        /// Refuses to close the dialog while a worker thread is still using it and the service.
        /// </summary>
        private void RestoreGuiClosing(object sender, CancelEventArgs e) {
            if (isRestoreRunning) {
                restoreGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), ServiceProvider.TransTable.Translate("RestoreInProgressClosingNotAllowed"), ShowMessageBoxButton.OK, ShowMessageBoxIcon.Stop);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Entry point of the worker thread. Performs the restore.
        /// </summary>
        private void WorkerThread() {
            // Set before anything else so that RestoreGuiClosing blocks closing the dialog for the
            // whole run, including while the report is being built in the finally block.
            isRestoreRunning = true;
            // The buttons are disabled so OnStart cannot fire again and start a second worker
            // thread against the same service and dialog.
            restoreGui.SetButtonState(false);
            // Both lists start empty so the report and the catch blocks can read them even when
            // Restore throws before assigning its out parameters.
            List<ServiceFile> notUploadedFiles = new List<ServiceFile>();
            Dictionary<DeviceType.BackupSelection, List<ServiceFile>> notUploadedSelectedFiles = new Dictionary<DeviceType.BackupSelection,List<ServiceFile>>();

            // This report holds no selection, so it is used only if none of the branches below
            // replaces it.
            var restoreReport = new RestoreReportParams(ServiceProvider);
            try {
                try {
                    // Subscribed per run and removed in the finally block, so a later run does not
                    // receive doubled progress callbacks from the same service.
                    service.Progress += new EventHandler<FtpFileServiceBaseEventArgs>(service_Progress);

                    // Perform restore
                    scanInformationVar.DeviceTypeAttached.ScanHandler.Restore(service, restoreGui.ScanInformation, restoreGui.User, restoreGui.Password, communicationTimeout, restoreGui.FullFileName, out notUploadedFiles, restoreGui.Options.Selection, out notUploadedSelectedFiles,true);
                    // Update GUI: restore successful
                    restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("OK"));
                    restoreGui.UpdateProgressBars(0, 0);
                    restoreGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), ServiceProvider.TransTable.Translate("RestoringSuccessfulNeedReboot", scanInformationVar.DisplayName()), ShowMessageBoxButton.OK, ShowMessageBoxIcon.Information);

                    //restore report params
                    restoreReport = new RestoreReportParams(ServiceProvider, restoreGui.Options.Selection, notUploadedSelectedFiles, notUploadedFiles);
                } catch(FtpFileServiceException ex) {
                    // Update GUI: restore end with error
                    restoreGui.SetProgressStatusText(@"Error");
                    String  message = ServiceProvider.TransTable.Translate("ErrorOnBackup", restoreGui.ScanInformation.DeviceName) + "\r\n";
                    message += ex.Message;
                    restoreGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), message, ShowMessageBoxButton.OK, ShowMessageBoxIcon.Error);
                    restoreReport = new RestoreReportParams(ServiceProvider, restoreGui.Options.Selection, notUploadedSelectedFiles, notUploadedFiles);
                } catch(Exception ex) {
                    // Update GUI: restore end with error
                    restoreGui.SetProgressStatusText(@"Error");
                    string message;
                    // The failed-file list is used only when the restore filled it in before
                    // throwing. If it is empty, the exception text is shown instead.
                    if (notUploadedFiles != null && notUploadedFiles.Count > 0) {
                        // More than one files could not be upload/download: show list of failed files
                        message = ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded") + "\r\n";
                        foreach (ServiceFile file in notUploadedFiles) {
                            message += file.Path + "\r\n";
                        }
                    } else {
                        // Only one file couldnt be upload/download: show directly the exception message
                        message = ServiceProvider.TransTable.Translate("ErrorOnBackup", restoreGui.ScanInformation.DeviceName) + "\r\n";
                        message += ex.Message;
                    }
                    restoreGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), message, ShowMessageBoxButton.OK, ShowMessageBoxIcon.Error);
                    restoreReport = new RestoreReportParams(ServiceProvider, restoreGui.Options.Selection, notUploadedSelectedFiles, notUploadedFiles);
                }
            } finally {
                // The removal uses a new delegate instance, which still matches the one added
                // above because delegates compare by target and method.
                if (service != null)
                    service.Progress -= new EventHandler<FtpFileServiceBaseEventArgs>(service_Progress);

                restoreGui.UpdateProgressBars(0, 0);
                restoreGui.SetButtonState(true);

                // Cleared only after the buttons are enabled again and before the report opens, so
                // the dialog can be closed while the report is showing.
                isRestoreRunning = false;

                // Show report
                var reportManager = new ReportManager(ServiceProvider,scanInformationVar) { ConsoleMode = false, Silent = false };
                // Runs on the worker thread for every outcome, so a report is shown after failures
                // as well as after success.
                reportManager.ShowHTMLReport(null, null, restoreReport);
            }
        }

        /// <summary>
        /// Raised by the service during ScanHandler.Restore, which runs on the worker thread, so
        /// every update below comes from that thread.
        /// </summary>
        private void service_Progress(object sender, FtpFileServiceBaseEventArgs e) {
            string toDisplay = e.Action;
            if (!string.IsNullOrEmpty(e.File))
                toDisplay += " " + e.File;
            // Status and log are written only when the action or file text changes, so repeated
            // progress ticks for the same file add one log line, not one per tick. The progress
            // bars are updated on every tick.
            if (lastAction != toDisplay) {
                lastAction = toDisplay;
                restoreGui.SetProgressStatusText(string.Format("{0}", toDisplay));
                restoreGui.AddLogMessage(string.Format("{0} - {1}", e.DateTime, toDisplay));
            }
            restoreGui.UpdateProgressBars(e.OverallProgress, e.SubProgress);
        }
    }
}
