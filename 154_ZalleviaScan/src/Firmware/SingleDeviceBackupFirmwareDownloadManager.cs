/*
 * Runs one device through backup, firmware download and restore, then shows one HTML report
 * covering all three phases. The dialog's Start event starts a worker thread that closes the FTP
 * browser and backs up the selected data to a temporary file. It then connects the active firmware
 * handler, and download progress arrives through firmwareHandler_Progress. Once the download ends,
 * another thread rescans until the device is operational again or the reboot timeout runs out, and
 * ScanHandler_DeviceScanned then restores the backup on its own thread. SequenceEnd finishes a run
 * by clearing the flag that blocks closing the dialog and showing the report from the three
 * report-parameter fields, which each phase replaces as it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.Reports;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Firmware
{
    public class SingleDeviceBackupFirmwareDownloadManager : FirmwareDownloadManager
    {
        /// <summary>
        /// Firmware resolved from the firmwareFile constructor argument; it stays null when no file
        /// was given and is passed as the preselection whenever the GUI firmware list is refreshed.
        /// </summary>
        private readonly IFirmwareInformation _preSelectedFirmware;
        private readonly ScanInformationVar _scanInformationVar;
        /// <summary>
        /// Set when the download ends; WaitForRebootingDevice loops while it is true, and
        /// ScanHandler_DeviceScanned clears it when the device reappears, so that handler starts
        /// the restore only once.
        /// </summary>
        private bool _waitForRebootingDevice;
        /// <summary>
        /// True from Start until SequenceEnd; OnClosing cancels closing the dialog while it is set.
        /// </summary>
        private bool _isWorkInProgress;
        /// <summary>
        /// Bare file name combined with the user's temp directory; the backup writes this file, and
        /// the restore reads it and deletes it afterwards.
        /// </summary>
        private const string TempBackupFile = "temp.bak";
        /// <summary>
        /// The three report-parameter fields are first built from the service provider alone and
        /// are replaced as each phase finishes. A phase that never runs therefore appears in the
        /// report with its constructor-built values.
        /// </summary>
        private BackupReportParams _backupParams;
        private DownloadReportParams _downloadParams;
        private RestoreReportParams _restoreParams;
        /// <summary>
        /// Selection saved by the worker thread so the later restore covers the same data
        /// categories as the backup.
        /// </summary>
        private DeviceType.BackupSelection _backupSelection;
        private readonly FtpFileBrowserManager _ftpFileBrowser;

        /// <summary>
        /// Builds the title and GUI, registers the handler, resolves the optional preselected
        /// firmware, fills default credentials and the firmware list, and subscribes to the GUI's
        /// Start and OptionSelectionChanged events, which Dispose unsubscribes.
        /// </summary>
        public SingleDeviceBackupFirmwareDownloadManager(IFirmwareHandler firmwareHandler, ScanInformationVar scanInformationVar, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider,
            string lateBindingPath, string firmwareFile, bool downloadImmediately)
            : base("SingleDeviceBackupFirmwareDownloader", serviceProvider, lateBindingPath, downloadImmediately)
        {
            _scanInformationVar = scanInformationVar;

            _backupParams = new BackupReportParams(serviceProvider);
            _downloadParams = new DownloadReportParams(serviceProvider);
            _restoreParams = new RestoreReportParams(serviceProvider);

            // For a device type shown as "X", the title becomes "X " plus the translated text;
            // without a device type the prefix is empty, and without a service provider the
            // untranslated English text is used.
            Title = string.Format(@"{0}{1}", firmwareHandler.DeviceType != null ? string.Format(@"{0} ", firmwareHandler.DeviceType) : @"",
                ServiceProvider != null ? ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"Firmware download with backup and restore") : @"Firmware download with backup and restore");
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).Initialize(serviceProvider, scanInformationVar);
            // ActiveFirmwareHandler is read right after this call, both for the preselected file
            // and for the backup service.
            AddFirmwareHandler(firmwareHandler);

            if (!string.IsNullOrEmpty(firmwareFile))
            {
                // The out results of AddFirmware and the error text of IsValidFirmwareFile are
                // discarded; only _preSelectedFirmware is kept.
                bool notUsed;
                AddFirmware(firmwareHandler, firmwareFile, out notUsed);
                string notUsed2;
                ActiveFirmwareHandler.IsValidFirmwareFile(firmwareFile, out _preSelectedFirmware, out notUsed2);
            }

            // This backup service is created only to prefill the user and password fields with its
            // defaults; its timeout comes from the TimeOut setting.
            var service = ActiveFirmwareHandler.DeviceType.BackupService(scanInformationVar, ServiceProvider,
                (uint)Settings.Get("TimeOut").GetIntValue());
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).User = service.DefaultUser;
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).Password = service.DefaultPassword;

            // The list is first shown without a preselection; OnInitialized and ConnectionFinished
            // refresh it with _preSelectedFirmware.
            FirmwareDownloaderGUI.SetGuiFirmwareInformationList(new FirmwareRepository(firmwareHandler).GetFirmwareFiles(), null);
            // The FTP browser lists files on the device for the Files backup option and is driven
            // by OptionSelectionChanged.
            _ftpFileBrowser = new FtpFileBrowserManager(scanInformationVar, ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).FtpBrowserGui, ServiceProvider);
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).Start += Start;
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).OptionSelectionChanged += OptionSelectionChanged;
        }

        /// <summary>
        /// Shows the dialog modally over the active window; the work is started from the dialog's
        /// Start event.
        /// </summary>
        public void Execute()
        {
            ((IDialogView)FirmwareDownloaderGUI).ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
        }

        private void Start(object sender, EventArgs args)
        {
            // The flag is set before the thread starts, so closing is blocked from the first
            // moment.
            _isWorkInProgress = true;
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).OnSequenceStart();

            var gui = (ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI;
            // The lambda reads the credentials, file list and option selection when the thread
            // runs, and casts the selection integer to the BackupSelection flags.
            var thread = new Thread(() =>
                    WorkerThread(gui.User, gui.Password, gui.FtpBrowserGui.FileList, (DeviceType.BackupSelection)gui.OptionSelection));
            thread.Start();
        }

        private void WorkerThread(string user, string password, List<string> fileList, DeviceType.BackupSelection selection)
        {
            // Turns the raw file names from the FTP browser into ServiceFile entries for the
            // backup.
            var fileListFiltered = ServiceFileParser.GetServiceFiles(fileList);
            var notBackedUpFiles = new List<ServiceFile>();
            Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

            // Disconnects the FTP browser and clears its list through the dispatcher; this step
            // runs only when the dispatcher reports that an invoke is required.
            if (SystemInstances.Dispatcher.InvokeRequired)
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() =>
                {
                    _ftpFileBrowser.Disconnect();
                    ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).FtpBrowserGui.ClearFileList();
                }));

            // A new backup service is created for this run; its Progress goes to service_Progress
            // and is unsubscribed in the finally block.
            var backupService = ActiveFirmwareHandler.DeviceType.BackupService(_scanInformationVar, ServiceProvider,
                (uint)Settings.Get("TimeOut").GetIntValue());
            try
            {
                backupService.Progress += service_Progress;

                _backupSelection = selection;
                // Writes the backup to TempBackupFile in the temp directory and fills in the files
                // that were not backed up and the data found for each selected category.
                _scanInformationVar.DeviceTypeAttached.ScanHandler.Backup(backupService, _scanInformationVar, user, password,
                    (uint)Settings.Get("TimeOut").GetIntValue(), TempBackupFile, Path.GetTempPath(),
                    fileListFiltered, out notBackedUpFiles, selection, out availableData);

                _backupParams = new BackupReportParams(ServiceProvider, selection, availableData, notBackedUpFiles);

                // Logs one warning for each flag other than None that is set in the selection but
                // missing from availableData. For example, if the selection combines two flags and
                // only the first has data, one warning names the second.
                foreach (DeviceType.BackupSelection val in Enum.GetValues(typeof(DeviceType.BackupSelection)))
                    if (val != DeviceType.BackupSelection.None && val == (val & selection) && !availableData.ContainsKey(val))
                        ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).AddLogMessage(string.Format("{0} - {1}", DateTime.Now, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"BackupWarning", ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(Enum.GetName(typeof(DeviceType.BackupSelection), val)))));
                // Reached only when the backup did not throw; the download then continues through
                // the handler's progress and connection events.
                Connect();
            }
            catch
            {
                // The report uses whatever the backup filled in before it failed; the progress
                // shows Error and the run ends without a download.
                _backupParams = new BackupReportParams(ServiceProvider, selection, availableData, notBackedUpFiles);
                FirmwareDownloaderGUI.SetProgress(_scanInformationVar, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"Error"), 0, 0, string.Empty);
                SequenceEnd();
            }
            finally
            {
                backupService.Progress -= service_Progress;
            }
        }

        /// <summary>
        /// Subscribes to progress and connection events before calling Connect, so events raised
        /// during the connection reach the handlers.
        /// </summary>
        private void Connect()
        {
            ActiveFirmwareHandler.Progress += firmwareHandler_Progress;
            AttachFirmwareConnectionHandler(ActiveFirmwareHandler);
            ActiveFirmwareHandler.Connect();
        }

        /// <summary>
        /// When the Files flag is in the selection, the FTP browser connects with the current
        /// credentials to list device files; otherwise it disconnects.
        /// </summary>
        private void OptionSelectionChanged(object sender, EventArgs e)
        {
            ISingleDeviceBackupFirmwareDownloaderGui downloaderGUI = (ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI;
            if ((downloaderGUI.OptionSelection & (int)DeviceType.BackupSelection.Files) == (int)DeviceType.BackupSelection.Files)
                _ftpFileBrowser.Connect(downloaderGUI.User, downloaderGUI.Password);
            else
                _ftpFileBrowser.Disconnect();
        }

        /// <summary>
        /// Appends the file to the action text when there is one; for example, action "Upload" with
        /// file "a.cfg" shows "Upload a.cfg".
        /// </summary>
        private void service_Progress(object sender, FtpFileServiceBaseEventArgs e)
        {
            var progressItem = e.Action;
            if (!string.IsNullOrEmpty(e.File))
                progressItem = progressItem + " " + e.File;
            FirmwareDownloaderGUI.SetProgress(_scanInformationVar, progressItem, e.OverallProgress, e.SubProgress, string.Empty);
        }

        private void firmwareHandler_Progress(object sender, FirmwareHandlerProgressEventArgs e)
        {
            if (e.Action == DeviceActions.EndFirmwareDownload)
            {
                // On success, records the handler's version for the report, then waits for the
                // device to reboot.
                _downloadParams = new DownloadReportParams(ServiceProvider, ActiveFirmwareHandler.Data.Name, ActiveFirmwareHandler.Version, string.Empty, ActiveFirmwareHandler.DisableFirmwareCheckOnDownload);
                _waitForRebootingDevice = true;
                // Removing the handler before adding it keeps DeviceScanned subscribed once, even
                // if ConnectionFinished already added it.
                _scanInformationVar.DeviceTypeAttached.ScanHandler.DeviceScanned -= ScanHandler_DeviceScanned;
                _scanInformationVar.DeviceTypeAttached.ScanHandler.DeviceScanned += ScanHandler_DeviceScanned;
                var waitForRebootingDeviceThread = new Thread(WaitForRebootingDevice);
                waitForRebootingDeviceThread.Start();
                // Unsubscribes so later progress events from the handler no longer reach this run.
                ActiveFirmwareHandler.Progress -= firmwareHandler_Progress;
            }
            else if (e.Action == DeviceActions.ErrorDownloading || e.Action == DeviceActions.CheckNotOK || e.Action == DeviceActions.NotConnected)
            {
                // The reason text is chosen from the failing action, and the version is left empty
                // in the report.
                var reason = string.Empty;
                if (e.Action == DeviceActions.NotConnected)
                    reason = ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"NotConnectedWithDevice");
                if (e.Action == DeviceActions.CheckNotOK)
                    reason = ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"NoSuitableFirmwareFound_WithoutParameters");
                if (e.Action == DeviceActions.ErrorDownloading)
                    reason = ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"DownloadFailed");

                _downloadParams = new DownloadReportParams(ServiceProvider, ActiveFirmwareHandler.Data.Name, string.Empty, reason, ActiveFirmwareHandler.DisableFirmwareCheckOnDownload);
                ActiveFirmwareHandler.Progress -= firmwareHandler_Progress;
                SequenceEnd();
            }
        }

        /// <summary>
        /// Errors from initialization are ignored; the repository's content-changed event keeps
        /// refreshing the list with the preselected firmware.
        /// </summary>
        protected override void OnInitialized(object sender, EventArgs e)
        {
            try
            {
                base.OnInitialized(sender, e);
                var repository = new FirmwareRepository(ActiveFirmwareHandler);
                repository.RepositoryContentChanged += (o, args) => FirmwareDownloaderGUI.SetGuiFirmwareInformationList(repository.GetFirmwareFiles(), _preSelectedFirmware);
                FirmwareDownloaderGUI.SetGuiFirmwareInformationList(repository.GetFirmwareFiles(), _preSelectedFirmware);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        protected override void DownloadFirmware(object sender, FirmwareInformationEventArgs e)
        {
            base.DownloadFirmware(sender, e);
            // Stops without downloading when the base class reports that the firmware is not
            // loaded or not compatible.
            if (!IsFirmwareLoaded(ActiveFirmwareHandler, e))
                return;

            if (!IsFirmwareCompatible(ActiveFirmwareHandler, e))
                return;

            Download(ActiveFirmwareHandler.Device, e);
        }

        /// <summary>
        /// Connection and download state come straight from the active handler.
        /// </summary>
        protected override bool IsConnecting()
        {
            return ActiveFirmwareHandler.IsConnecting;
        }

        protected override bool IsDownloading()
        {
            return ActiveFirmwareHandler.IsDownloading;
        }

        /// <summary>
        /// When connected, refreshes the list, preferring the preselected firmware over the GUI's
        /// current selection. On CheckOK with immediate download it starts the download and
        /// subscribes to DeviceScanned.
        /// </summary>
        protected override void ConnectionFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.ConnectionFinished(firmwareHandler, e);
            var repository = new FirmwareRepository(ActiveFirmwareHandler);
            if (firmwareHandler.IsConnected)
            {
                FirmwareDownloaderGUI.SetGuiFirmwareInformationList(repository.GetFirmwareFiles(),
                    _preSelectedFirmware ?? FirmwareDownloaderGUI.SelectedInfo);
            }

            if (e.Action == DeviceActions.CheckOK && firmwareHandler.DownloadImmediatly)
            {
                Download(firmwareHandler.Device, null);
                firmwareHandler.Device.DeviceTypeAttached.ScanHandler.DeviceScanned += ScanHandler_DeviceScanned;
            }
        }

        /// <summary>
        /// Refuses to close while a run is in progress and shows an error message instead.
        /// </summary>
        protected override void OnClosing(object sender, CancelEventArgs e)
        {
            if (_isWorkInProgress)
            {
                e.Cancel = true;
                FirmwareDownloaderGUI.ShowMessageBox(Title, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"DownloadingFirmwareClosingNotAllowed"), MsgBoxButtons.OK, MsgBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each pass scans, sleeps SearchTime seconds, and reports elapsed time divided by the
        /// reboot timeout, which is read again on every pass. For example, with SearchTime 5 and a
        /// timeout of 120, progress after about 10 seconds is about 0.083, and the loop gives up
        /// once more than 120 seconds have passed.
        /// </summary>
        private void WaitForRebootingDevice()
        {
            var startTime = DateTime.Now;

            // When DeviceScanned clears the flag, the loop ends without calling SequenceEnd; the
            // restore thread ends the run.
            while (_waitForRebootingDevice)
            {
                _scanInformationVar.DeviceTypeAttached.ScanHandler.Scan(Settings.Get("SearchTime").GetIntValue());
                Thread.Sleep(Settings.Get("SearchTime").GetIntValue() * 1000);
                var timeOut = (int)_scanInformationVar.DeviceTypeAttached.GetRebootTimeout(_scanInformationVar);
                FirmwareDownloaderGUI.SetProgress(_scanInformationVar, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"WaitingForDevice"), (DateTime.Now - startTime).TotalSeconds / timeOut, 0, string.Empty);
                if ((DateTime.Now - startTime).TotalSeconds > timeOut)
                {
                    _scanInformationVar.DeviceTypeAttached.ScanHandler.DeviceScanned -= ScanHandler_DeviceScanned;
                    FirmwareDownloaderGUI.SetProgress(_scanInformationVar, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"DeviceNotFound", _scanInformationVar.IPAddress), 0, 0, string.Empty);
                    SequenceEnd();
                    return;
                }
            }
        }

        private void ScanHandler_DeviceScanned(object sender, ScannedDeviceEventArgs args)
        {
            // Reacts only to this same device once it is operational, and only while waiting for
            // the reboot; the flag is cleared first so a later scan cannot start a second restore.
            if (_scanInformationVar.IsSameDevice(args.Device) && args.Device.State == ScanInformationVar.OperationState.Operational)
            {
                if (_waitForRebootingDevice)
                {
                    _waitForRebootingDevice = false;

                    var service = ActiveFirmwareHandler.DeviceType.BackupService(args.Device, ServiceProvider, (uint)Settings.Get("TimeOut").GetIntValue());

                    var notRestored = new List<ServiceFile>();
                    Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

                    // Restores from the temp file using the GUI credentials and the saved
                    // selection, and deletes the file after the restore returns. The finally block
                    // builds the restore report and ends the run whether or not the restore threw.
                    var restoreThread = new Thread(() =>
                    {
                        try
                        {
                            service.Progress += service_Progress;
                            args.Device.DeviceTypeAttached.ScanHandler.Restore(service, args.Device, ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).User, ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).Password, (uint)Settings.Get("TimeOut").GetIntValue(), Path.Combine(Path.GetTempPath(), TempBackupFile), out notRestored, _backupSelection, out availableData, true);
                            if (File.Exists(Path.Combine(Path.GetTempPath(), TempBackupFile)))
                                File.Delete(Path.Combine(Path.GetTempPath(), TempBackupFile));
                            FirmwareDownloaderGUI.SetProgress(_scanInformationVar, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"OK"), 0, 0, string.Empty);
                        }
                        catch (Exception)
                        {
                            FirmwareDownloaderGUI.SetProgress(_scanInformationVar, ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate(@"Error"), 0, 0, string.Empty);
                        }
                        finally
                        {
                            service.Progress -= service_Progress;
                            _restoreParams = new RestoreReportParams(ServiceProvider, _backupSelection, availableData, notRestored);
                            SequenceEnd();
                        }
                    });

                    restoreThread.Start();

                    // Unsubscribes after the restore thread starts, so no further scan results are
                    // handled.
                    _scanInformationVar.DeviceTypeAttached.ScanHandler.DeviceScanned -= ScanHandler_DeviceScanned;
                }
            }
        }

        private void SequenceEnd()
        {
            // Clears the closing block before the report is shown.
            _isWorkInProgress = false;
            ShowReport();
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).OnSequenceEnd();
        }

        private void ShowReport()
        {
            // Shows the report interactively, with console mode and silent mode both off,
            // combining the download, backup and restore parameters.
            var reportManager = new ReportManager(ServiceProvider, _scanInformationVar) { ConsoleMode = false, Silent = false };

            reportManager.ShowHTMLReport(_downloadParams, _backupParams, _restoreParams);
        }

        private void Download(ScanInformationVar scanInfo, FirmwareInformationEventArgs e)
        {
            // Switches the handler to the given device when it differs; a null scanInfo keeps the
            // current device.
            if (scanInfo != null && (ActiveFirmwareHandler.Device == null || ActiveFirmwareHandler.Device != scanInfo))
                ActiveFirmwareHandler.Device = scanInfo;
            if (ActiveFirmwareHandler.IsConnected)
            {
                try
                {
                    AttachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                    // The progress handler is detached again when DownloadFirmware returns false
                    // or throws; only an exception also ends the run.
                    if (!ActiveFirmwareHandler.DownloadFirmware())
                    {
                        DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                    }
                }
                catch (Exception)
                {
                    DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                    SequenceEnd();
                }
            }
            else if (ActiveFirmwareHandler.Device != null)
                Connect();
        }

        public override void Dispose()
        {
            // Closes the FTP browser and unsubscribes the GUI events added in the constructor
            // before the base class disposes.
            _ftpFileBrowser.Disconnect();
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).Start -= Start;
            ((ISingleDeviceBackupFirmwareDownloaderGui)FirmwareDownloaderGUI).OptionSelectionChanged -= OptionSelectionChanged;
            base.Dispose();
        }
    }
}
