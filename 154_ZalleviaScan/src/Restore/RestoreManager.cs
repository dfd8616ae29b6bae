/*
 * Runs a device restore from the shared backup dialog. Execute shows the dialog modally, and its
 * Start event launches a worker thread. The worker calls the device's scan handler to restore,
 * reports progress and outcome, and finally shows an HTML report. After a successful restore on a
 * rebootable device, a one-second timer counts down the reboot. The worker's finally block and the
 * timer callback share waitingForReboot under rebootSync so that exactly one of them re-enables
 * the buttons. isRestoreRunning blocks a second start and blocks closing the dialog until the
 * worker ends.
 */
using Zallevia.Common.Translation;
using Zallevia.Scan;
using Zallevia.Scan.BaseModels;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.Reports;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Restore
{
    public class RestoreManager : BackupRestoreManagerBase
    {
        private readonly IRestoreGui restoreGui;
        /// <summary>
        /// Set on start and cleared in the worker's finally block. While it is set, a second Start
        /// is ignored and the dialog refuses to close.
        /// </summary>
        private bool isRestoreRunning;
        private const string title = "Restore";

        /// <summary>
        /// Exists only during a reboot countdown. It is disposed by its own final tick, or after
        /// the dialog closes if it is still running then.
        /// </summary>
        private Timer waitingForRebootTimer;
        /// <summary>
        /// Guards the handoff between the worker and the countdown timer: userNotificationResult
        /// and waitingForReboot are read and written together under this lock.
        /// </summary>
        private readonly object rebootSync = new object();

        // The backup view (Backup) is the restore view too: it implements IRestoreGui.
        public RestoreManager(IEditorServiceProvider serviceProvider) : base("Backup")
        {
            // Both casts throw if the view does not implement IRestoreGui and IEditorService.
            restoreGui = (IRestoreGui)Model.View;
            ((IEditorService)restoreGui).ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so everything after it is cleanup. Handlers
        /// are attached per call and detached afterwards, so a repeated Execute does not fire them
        /// twice.
        /// </summary>
        public override void Execute(ScanInformationVar scanInformationVar, uint communicationTimeout)
        {
            base.Execute(scanInformationVar, communicationTimeout);

            restoreGui.Initialize();
            restoreGui.OnStart += RestoreGuiStartRestore;
            restoreGui.OnClose += RestoreGuiClosing;
            restoreGui.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);

            // A countdown can still be running when the dialog closes. Stopping the timer before
            // disposing it prevents further ticks from touching the disposed GUI.
            if (waitingForRebootTimer != null)
            {
                waitingForRebootTimer.Change(Timeout.Infinite, Timeout.Infinite);
                waitingForRebootTimer.Dispose();
                waitingForRebootTimer = null;
            }

            restoreGui.OnClose -= RestoreGuiClosing;
            restoreGui.OnStart -= RestoreGuiStartRestore;
            restoreGui.Dispose();
        }

        private void RestoreGuiStartRestore(object sender, EventArgs e)
        {
            // A separate thread keeps the modal dialog responsive during the restore; the GUI
            // methods it calls are therefore invoked off the UI thread. No second run starts while
            // one is running.
            if (isRestoreRunning) return;
            isRestoreRunning = true;
            Thread thread = new Thread(WorkerThread);
            thread.Start();
        }

        private void RestoreGuiClosing(object sender, CancelEventArgs e)
        {
            if (isRestoreRunning)
            {
                SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("RestoreInProgressClosingNotAllowed"), ServiceProvider.TransTable.Translate(title, ""), MsgBoxButtons.OK, MsgBoxIcon.Error);
                // Cancelling the close keeps the dialog open until the worker clears
                // isRestoreRunning.
                e.Cancel = true;
            }
        }

        private void WorkerThread()
        {
            isRestoreRunning = true;
            restoreGui.SetButtonState(false);
            // The model's directory is saved as the BackupDirectory setting only if it exists on
            // disk.
            if (System.IO.Directory.Exists(Model.Directory)) Settings.Get("BackupDirectory").SetValue(Model.Directory, "");
            // These start empty, so the catch blocks and the report still get lists when Restore
            // throws before filling its out parameters.
            List<ServiceFile> unsuccessfullFileServiceFiles = new List<ServiceFile>();
            Dictionary<DeviceType.BackupSelection, List<ServiceFile>> successFullFiles = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            // The success path and each catch block replace this with params carrying the
            // selection and both file lists.
            RestoreReportParams restoreReportParams = new RestoreReportParams(ServiceProvider);
            // When true, the finally block leaves the buttons disabled and the countdown decides
            // when to enable them.
            bool waitingForReboot = false;
            try
            {
                // Subscribing before Restore lets its progress events drive the dialog. The
                // finally block unsubscribes.
                Service.Progress += service_Progress;
                Model.ScanInformation.DeviceTypeAttached.ScanHandler.Restore(Service, Model.ScanInformation, Model.User, Model.Password, CommunicationTimeout,
                                                 Model.FileName, out unsuccessfullFileServiceFiles, (DeviceType.BackupSelection)Model.Selection, out successFullFiles, true);
                restoreGui.UpdateProgressBars(0, 0);
                // A partial failure does not throw: any file that could not be transferred turns
                // the result into an error message.
                if (unsuccessfullFileServiceFiles.Count > 0)
                {
                    restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Error"));
                    SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded"), ServiceProvider.TransTable.Translate(title, ""), MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
                else
                {
                    // Stays None until the user dismisses the success message. The timer uses it
                    // to tell whether the worker has already passed that point.
                    DialogViewResult userNotificationResult = DialogViewResult.None;
                    if (Model.ScanInformation.DeviceTypeAttached.IsRebootPossible(Model.ScanInformation))
                    {
                        waitingForReboot = true;
                        // The timer fires immediately and then every 1000 ms. With 20, the ticks
                        // show 20 down to 1, and the 21st tick, about 20 s in, finds 0 and stops
                        // the countdown.
                        int secondsToWait = 20;
                        waitingForRebootTimer = new Timer((state) =>
                        {
                            // At zero the timer shows OK and checks under the lock. If the user
                            // has already dismissed the message, the worker's finally block has
                            // skipped the buttons, so the timer enables them. Otherwise it clears
                            // waitingForReboot, so the finally block enables them.
                            if (secondsToWait <= 0)
                            {
                                waitingForRebootTimer.Change(Timeout.Infinite, Timeout.Infinite);
                                waitingForRebootTimer.Dispose();
                                waitingForRebootTimer = null;
                                restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("OK"));
                                lock (rebootSync)
                                {
                                    if (userNotificationResult != DialogViewResult.None)
                                        restoreGui.SetButtonState(true);
                                    else
                                        waitingForReboot = false;
                                }
                            }
                            else
                            {
                                restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Waiting for reboot of device ({0}s).", secondsToWait));
                            }
                            secondsToWait--;
                        }, null, 0, 1000);
                    }
                    else
                    {
                        restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("OK"));
                    }
                    // The worker blocks on this message while the countdown keeps ticking on a
                    // timer thread.
                    var notificationResult = SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("RestoringSuccessfulWithReboot", Model.ScanInformation.DisplayName()), ServiceProvider.TransTable.Translate(title, ""), MsgBoxButtons.OK, MsgBoxIcon.Information);
                    // Setting the result under the lock pairs with the timer's check, so only one
                    // side enables the buttons.
                    lock (rebootSync)
                    {
                        userNotificationResult = notificationResult;
                    }
                }
                restoreReportParams = new RestoreReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, successFullFiles, unsuccessfullFileServiceFiles);
            }
            catch (FileServiceException e)
            {
                restoreGui.SetProgressStatusText("Error");
                // The message box appears only when the exception asks for it. The status and the
                // report are updated in either case.
                if (e.ShowErrorMessage)
                {
                    string messageText = ServiceProvider.TransTable.Translate("ErrorOnBackup", Model.ScanInformation.DeviceName) + "\r\n";
                    messageText = messageText + e.Message;
                    SystemInstances.MessageService.DisplayMessage(messageText, ServiceProvider.TransTable.Translate(title, ""), MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
                restoreReportParams = new RestoreReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, successFullFiles, unsuccessfullFileServiceFiles);
            }
            catch (Exception e)
            {
                restoreGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Error"));
                string messageText;
                // If some files had already failed, the message lists each failed path on its own
                // line instead of the exception text.
                if (unsuccessfullFileServiceFiles != null && unsuccessfullFileServiceFiles.Count > 0)
                {
                    messageText = ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded") + "\r\n";
                    unsuccessfullFileServiceFiles.ForEach(x => messageText = messageText + x.Path + "\r\n");
                }
                else
                {
                    messageText = ServiceProvider.TransTable.Translate("ErrorOnBackup", Model.ScanInformation.DeviceName) + "\r\n";
                    messageText += e.Message;
                }
                SystemInstances.MessageService.DisplayMessage(messageText, ServiceProvider.TransTable.Translate(title, ""), MsgBoxButtons.OK, MsgBoxIcon.Error);
                restoreReportParams = new RestoreReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, successFullFiles, unsuccessfullFileServiceFiles);
            }
            finally
            {
                // Service is checked for null here, because the finally block runs even when the
                // try block failed early.
                if (Service != null) Service.Progress -= service_Progress;
                restoreGui.UpdateProgressBars(0, 0);
                lock (rebootSync)
                {
                    // Skipped while a reboot countdown is pending, because the timer then
                    // re-enables the buttons itself.
                    if (!waitingForReboot)
                    {
                        restoreGui.SetButtonState(true);
                    }
                }
                // Clearing the flag allows the dialog to close and allows another start.
                isRestoreRunning = false;
                ReportManager reportManager = new ReportManager(ServiceProvider, Model.ScanInformation);
                reportManager.ConsoleMode = false;
                reportManager.Silent = false;
                // A report is shown after every outcome, built from whichever params the outcome
                // set.
                reportManager.ShowHTMLReport(null, null, restoreReportParams);
            }
        }

        /// <summary>
        /// Combines the action with the file name, for example "Upload a.cfg". The status and log
        /// change only when that text changes, so repeated events for the same file move only the
        /// progress bars.
        /// </summary>
        private void service_Progress(object sender, FtpFileServiceBaseEventArgs e)
        {
            string action = e.Action;
            if (!string.IsNullOrEmpty(e.File)) action = action + " " + e.File;
            if (LastAction != action)
            {
                LastAction = action;
                restoreGui.SetProgressStatusText(string.Format("{0}", action));
                restoreGui.AddLogMessage(string.Format("{0} - {1}", e.DateTime, action));
            }
            restoreGui.UpdateProgressBars(e.OverallProgress, e.SubProgress);
        }
    }
}
