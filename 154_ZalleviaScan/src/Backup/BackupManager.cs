/*
 * Runs a device backup from a modal dialog. Execute wires the GUI events and blocks in ShowDialog,
 * Start launches WorkerThread on a new thread, and closing is refused while isBackupRunning is
 * set. WorkerThread passes the FTP file selection and the chosen options to the attached device
 * type's scan handler, relays the service's Progress events to the GUI, logs each selected option
 * that produced no files and ends by showing an HTML report. When the device can reboot, a
 * one-second timer counts down while the success message box is open, and rebootSync settles
 * whether the timer or the worker re-enables the buttons.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.BaseModels;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Restore;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.Reports;
using Zallevia.Sys.Persistance;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Zallevia.Scan.Backup
{
    public class BackupManager : BackupRestoreManagerBase
    {
        /// <summary>
        /// Taken from Model.View in the constructor and disposed at the end of Execute.
        /// </summary>
        private readonly IBackupGui backupGui;
        /// <summary>
        /// Used as the base title and, translated, as the caption of every message box.
        /// </summary>
        private const string title = "Backup";
        private FtpFileBrowserManager ftpFileBrowser;
        /// <summary>
        /// True while a backup thread runs. It stops a second start and stops the dialog from
        /// closing, and WorkerThread's finally block clears it.
        /// </summary>
        private bool isBackupRunning;
        /// <summary>
        /// Created only when the device can reboot. Its own callback stops and disposes it after
        /// the countdown, or Execute does once the dialog closes.
        /// </summary>
        private Timer waitingForRebootTimer;
        /// <summary>
        /// Guards the hand-off between the reboot timer callback and the worker thread over which
        /// of them re-enables the buttons.
        /// </summary>
        private readonly object rebootSync = new object();

        public BackupManager(IEditorServiceProvider serviceProvider) : base(title)
        {
            // The cast throws InvalidCastException if the model's view does not implement
            // IBackupGui.
            backupGui = (IBackupGui)Model.View;
            backupGui.ServiceProvider = serviceProvider;
        }

        public override void Execute(ScanInformationVar scanInformationVar, uint communicationTimeout)
        {
            base.Execute(scanInformationVar, communicationTimeout);

            backupGui.Initialize();

            // A new FTP browser is built on each Execute and bound to the dialog's browser panel.
            ftpFileBrowser = new FtpFileBrowserManager(scanInformationVar, backupGui.FtpBrowserGui, backupGui.ServiceProvider);
            backupGui.OnStart += BackupGuiStartBackup;
            backupGui.OptionSelectionChanged += OptionsSelectionChanged;
            backupGui.OnClose += BackupGuiClosing;

            // Blocks until the dialog closes; everything below is teardown.
            backupGui.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);

            // Change(-1, -1) stops further callbacks before Dispose, in case the reboot countdown
            // is still running when the dialog closes.
            waitingForRebootTimer?.Change(-1, -1);
            waitingForRebootTimer?.Dispose();
            waitingForRebootTimer = null;

            // Handlers are removed in reverse order of subscription, before the browser is
            // disconnected and the view disposed.
            backupGui.OnClose -= BackupGuiClosing;
            backupGui.OptionSelectionChanged -= OptionsSelectionChanged;
            backupGui.OnStart -= BackupGuiStartBackup;
            ftpFileBrowser.Disconnect();
            backupGui.Dispose();
        }

        private void WorkerThread()
        {
            isBackupRunning = true;
            // The buttons stay disabled until the finally block or the reboot timer re-enables
            // them.
            backupGui.SetButtonState(false);

            // The chosen directory is saved as the BackupDirectory setting only if it already
            // exists.
            if (Directory.Exists(Model.Directory))
            {
                Settings.Get("BackupDirectory").SetValue(Model.Directory, "");
            }

            // The selected files are read from the browser's list before that list is cleared
            // below.
            var selectedFiles = ServiceFileParser.GetServiceFiles(backupGui.FtpBrowserGui.FileList);
            var notBackuppedFiles = new List<ServiceFile>();
            var backuppedFiles = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();
            // A report without backup results, kept only if no later branch replaces it.
            var reportParams = new BackupReportParams(ServiceProvider);

            // The disconnect and the list clearing run through the dispatcher, and only when the
            // current thread requires Invoke.
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(delegate
                {
                    ftpFileBrowser.Disconnect();
                    backupGui.FtpBrowserGui.ClearFileList();
                }));
            }

            // Shared with the timer callback. True means the finally block leaves enabling the
            // buttons to the timer.
            bool waitingForReboot = false;
            try
            {
                // Removed again in finally, so progress from later operations of Service does not
                // reach this dialog.
                Service.Progress += service_Progress;

                // The out arguments are passed by reference, so values the handler assigned before
                // throwing are still visible in the catch blocks.
                Model.ScanInformation.DeviceTypeAttached.ScanHandler.Backup(Service,
                              Model.ScanInformation, 
                              Model.User, 
                              Model.Password,
                              CommunicationTimeout, 
                              Model.FileName, 
                              Model.Directory, 
                              selectedFiles, 
                              out notBackuppedFiles,
                              (DeviceType.BackupSelection) Model.Selection, 
                              out backuppedFiles);

                // A flag counts as selected when all its bits are in Model.Selection. A selected
                // flag with no key in backuppedFiles is logged as a warning: with Firmware
                // selected and no Firmware entry returned, a line naming the translated option is
                // added.
                foreach (DeviceType.BackupSelection option in Enum.GetValues(typeof (DeviceType.BackupSelection)))
                {
                    if (option == DeviceType.BackupSelection.None) continue;
                    if (option == (option & (DeviceType.BackupSelection) Model.Selection) && !backuppedFiles.ContainsKey(option))
                        backupGui.AddLogMessage(string.Format("{0} - {1}", DateTime.Now,
                            ServiceProvider.TransTable.Translate("BackupWarning",
                                ServiceProvider.TransTable.Translate(Enum.GetName(typeof (DeviceType.BackupSelection), option)))));
                }

                backupGui.UpdateProgressBars(0, 0);

                // backup Successful message box
                DialogViewResult userNotificationResult = DialogViewResult.None;

                if (Model.ScanInformation.DeviceTypeAttached.IsRebootPossible(Model.ScanInformation))
                {
                    waitingForReboot = true;

                    // The callback fires at once and then every 1000 ms. Ticks 20 down to 1 show
                    // the countdown, and the 21st tick, about 20 seconds in, stops the timer and
                    // shows OK.
                    int secondsToWait = 20;
                    waitingForRebootTimer = new Timer(state =>
                    {
                        if (secondsToWait <= 0)
                        {
                            waitingForRebootTimer.Change(-1, -1);
                            waitingForRebootTimer.Dispose();
                            waitingForRebootTimer = null;

                            backupGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("OK"));
                            lock (rebootSync)
                            {
                                // If the user has already closed the success box, the finally
                                // block skipped the buttons, so the timer enables them. Otherwise
                                // clearing waitingForReboot lets the finally block do it.
                                if (userNotificationResult != DialogViewResult.None)
                                    backupGui.SetButtonState(true);
                                else
                                    waitingForReboot = false;
                            }
                        }
                        else
                        {
                            backupGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Waiting for reboot of device ({0}s).", secondsToWait));
                        }

                        secondsToWait--;
                    }, null, 0, 1000);

                }
                else
                {
                    backupGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("OK"));
                }

                // Blocks the worker thread until the user dismisses the box, while the timer keeps
                // counting.
                var notificationResult = backupGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), 
                                        ServiceProvider.TransTable.Translate("BackupSuccessful", Model.ScanInformation.DisplayName()), 
                                        MsgBoxButtons.OK, MsgBoxIcon.Information);
                // Stored under rebootSync, the lock the timer callback also takes when it decides
                // who enables the buttons.
                lock (rebootSync)
                {
                    userNotificationResult = notificationResult;
                }

                reportParams = new BackupReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, backuppedFiles, notBackuppedFiles);
            }
            catch (FileServiceException ex)
            {
                backupGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Error"));
                // The message box appears only when the exception asks for one, but the report
                // still gets the partial results.
                if (ex.ShowErrorMessage)
                {
                    var text = ServiceProvider.TransTable.Translate("ErrorOnBackup", Model.ScanInformation.DeviceName) + "\r\n";
                    text += ex.Message;

                    backupGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), text, MsgBoxButtons.OK, MsgBoxIcon.Error);
                }
                reportParams = new BackupReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, backuppedFiles, notBackuppedFiles);
            }
            catch (Exception ex)
            {
                backupGui.SetProgressStatusText(ServiceProvider.TransTable.Translate("Error"));
                string text;
                // When the handler reported failed files, their paths are listed one per line and
                // kept in the report. Otherwise a generic error with the exception message is
                // shown, and the report carries no results.
                if (notBackuppedFiles != null && notBackuppedFiles.Count > 0)
                {
                    text = ServiceProvider.TransTable.Translate("SomeFileCouldNotBeUpDownloaded") + "\r\n";

                    foreach (var file in notBackuppedFiles)
                    {
                        text = text + file.Path + "\r\n";
                    }
                    reportParams = new BackupReportParams(ServiceProvider, (DeviceType.BackupSelection)Model.Selection, backuppedFiles, notBackuppedFiles);
                }
                else
                {
                    // Other exceptions with message
                    text = ServiceProvider.TransTable.Translate("ErrorOnBackup", Model.ScanInformation.DeviceName) + "\r\n";
                    text += ex.Message;
                    reportParams = new BackupReportParams(ServiceProvider);
                }
                backupGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), text, MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
            finally
            {
                // Detaches the progress handler added at the start of the try.
                if (Service != null) Service.Progress -= service_Progress;
                backupGui.UpdateProgressBars(0, 0);
                // Buttons are enabled here unless a reboot countdown is still running. In that
                // case the timer callback enables them once both it and the message box are done.
                lock (rebootSync)
                {
                    if (!waitingForReboot)
                    {
                        backupGui.SetButtonState(true);
                    }
                }
                // From here on the dialog may be closed, including while the report below is
                // produced.
                isBackupRunning = false;
                ReportManager reportManager = new ReportManager(ServiceProvider, Model.ScanInformation) { ConsoleMode = false, Silent = false };
                reportManager.ShowHTMLReport(null, reportParams, null);
            }
        }

        /// <summary>
        /// Connects the FTP browser with the model's credentials only while the Firmware flag is
        /// set in Model.Selection, and disconnects it otherwise.
        /// </summary>
        private void OptionsSelectionChanged(object sender, EventArgs e)
        {
            // user has changed one of the backup options
            if ((Model.Selection & (uint)DeviceType.BackupSelection.Firmware) == (uint)DeviceType.BackupSelection.Firmware)
                ftpFileBrowser.Connect(Model.User, Model.Password);
            else
                ftpFileBrowser.Disconnect();
        }

        private void BackupGuiStartBackup(object sender, EventArgs e)
        {
            // Each Start press starts a new thread unless a backup is already running.
            if (isBackupRunning) return;
            // Set on the GUI thread before the worker starts, so a quick second press already sees
            // it.
            isBackupRunning = true;
            var thread = new Thread(WorkerThread);
            thread.Start();
        }

        /// <summary>
        /// Cancels the close while a backup runs and tells the user why.
        /// </summary>
        private void BackupGuiClosing(object sender, CancelEventArgs e)
        {
            if (isBackupRunning)
            {
                backupGui.ShowMessageBox(ServiceProvider.TransTable.Translate(title, ""), ServiceProvider.TransTable.Translate("BackupInProgressClosingNotAllowed"),
                        MsgBoxButtons.OK, MsgBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Joins action and file name: action "Download" with file "a.cfg" gives "Download a.cfg".
        /// Status text and log change only when this differs from LastAction, while the progress
        /// bars update on every event.
        /// </summary>
        private void service_Progress(object sender, FtpFileServiceBaseEventArgs e)
        {
            var action = e.Action;
            if (!string.IsNullOrEmpty(e.File))
                action = action + " " + e.File;

            if (LastAction != action)
            {
                LastAction = action;
                backupGui.SetProgressStatusText(string.Format("{0}", action));
                backupGui.AddLogMessage(string.Format("{0} - {1}", e.DateTime, action));
            }
            backupGui.UpdateProgressBars(e.OverallProgress, e.SubProgress);
        }
    }
}
