/*
 * Drives one firmware download to several devices at once behind a single multi-device dialog. The
 * constructor wires the dialog's events, and when the user confirms a download, every handler of
 * the current run is told to connect. Each handler whose connection check ends with CheckOK moves
 * straight on to downloading, and the rest are recorded as failed. Per-device progress is kept in
 * two dictionaries: connection progress is scaled into 0 to 0.3 and download progress into 0.3 to
 * 1, and the dialog's overall bar shows the lowest value. When every device of the run has ended,
 * a summary message and per-device reports are shown and failed devices are marked; a later
 * download retries only those devices, while loading a new firmware file resets the run to the
 * full device list.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.Common.Translation;
using Zallevia.Scan.Services.Reports;
using Zallevia.Scan.Interfaces;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Downloads a firmware file to several devices in parallel using one downloader dialog.
    /// </summary>
    public class MultipleDeviceParallelFirmwareDownloadManager : FirmwareDownloadManagerBase
    {
        
        #region Fields
        /// <summary>
        /// Built in OnInitialized from the first device's handler and feeds the dialog's firmware
        /// file list; Dispose disposes the handlers only when this is set.
        /// </summary>
        private FirmwareRepository repository;
        #endregion

        #region Properties
        /// <summary>
        /// The list passed to the constructor. It is never replaced, so it always holds every
        /// device, and OnFirmwareFileChanged restores the run to it.
        /// </summary>
        private readonly List<IFirmwareHandler> originalPassedFirmwareHandlers;

        /// <summary>
        /// Devices of the current run. At first this is the full list; after a run with failures,
        /// Download replaces it with a new list holding only the devices that failed.
        /// </summary>
        private List<IFirmwareHandler> firmwareHandlers;
        /// <summary>
        /// Outcome lists of the current run, filled by the connection and download callbacks and
        /// read by IsLastFirmwareHandler; both are cleared when a retry starts or a new firmware
        /// file is loaded.
        /// </summary>
        private readonly List<IFirmwareHandler> failedFirmwareHandlers;
        private readonly List<IFirmwareHandler> succeededFirmwareHandlers;
        /// <summary>
        /// Connection progress of each device still connecting, in the range 0 to
        /// ConnectionProgressMax. An entry is removed when its connection finishes, so an empty
        /// dictionary means every connection of the run is over.
        /// </summary>
        private readonly Dictionary<IFirmwareHandler, double> connectionFirmwareHandlers;
        /// <summary>
        /// Download progress of each device that passed the connection check, in the range
        /// ConnectionProgressMax to 1.
        /// </summary>
        private readonly Dictionary<IFirmwareHandler, double> downloadFirmwareHandlers;
        /// <summary>
        /// Share of the overall bar given to connecting; downloading fills the remaining 0.7.
        /// </summary>
        private const double ConnectionProgressMax = 0.3;

        protected bool IsLastFirmwareHandler
        {
            get
            {
                // True once every device of the current run has ended, either failed or
                // succeeded. A retry run covers only the previously failed devices, and Download
                // clears both lists first, so the count is compared with that run's list.
                return failedFirmwareHandlers.Count + succeededFirmwareHandlers.Count ==
                    firmwareHandlers.Count;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The list must hold at least one handler, since the title and later setup read its first
        /// element. Both handler fields start out referring to the same list instance, and the
        /// outcome lists and progress dictionaries start empty.
        /// </summary>
        public MultipleDeviceParallelFirmwareDownloadManager(List<IFirmwareHandler> firmwareHandlers,
            IEditorServiceProvider serviceProvider, string lateBindingPath) : base("MultipleDeviceParallelFirmwareDownloader", serviceProvider, lateBindingPath)
        {
            // Title is the first device's type followed by a space, when that type is set, and
            // then the translated dialog name, or the untranslated name when there is no service
            // provider.
            Title = string.Format("{0}{1}", firmwareHandlers[0].DeviceType !=null ? string.Format("{0} ", firmwareHandlers[0].DeviceType) : "", ServiceProvider != null ? ((TranslationTable)ServiceProvider.TransTable).Translate("Firmware downloader") : "Firmware downloader");

            this.firmwareHandlers = firmwareHandlers;
            this.originalPassedFirmwareHandlers = firmwareHandlers;

            failedFirmwareHandlers = new List<IFirmwareHandler>();
            succeededFirmwareHandlers = new List<IFirmwareHandler>();


            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).Initialize(serviceProvider, GetDevices(firmwareHandlers), DialogStartPosition.CenterParent);
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).StopDownload += StopDownload;
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).IsLastDevice += LastDevice;
            FirmwareDownloaderGUI.DownloadFirmware += DownloadFirmware;
            FirmwareDownloaderGUI.LoadFirmwareFile += LoadFirmwareFile;
            FirmwareDownloaderGUI.AddFirmware += AddFirmware;         

            connectionFirmwareHandlers = new Dictionary<IFirmwareHandler, double>();
            downloadFirmwareHandlers = new Dictionary<IFirmwareHandler, double>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Executes Multi Device Parallel Download Manager with its GUI form editor.
        /// </summary>
        public void Execute()
        {
            ((IDialogView)FirmwareDownloaderGUI).ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
        }

        /// <summary>
        /// Records the raw progress given at connection start, without the ConnectionProgressMax
        /// scaling that Connecting applies, and shows the device's information in the current
        /// language.
        /// </summary>
        protected override void ConnectionStarted(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.ConnectionStarted(firmwareHandler, e);

            // In these callbacks the progress dictionaries are locked on themselves, so updates
            // from different handlers' callbacks don't interleave.
            lock (connectionFirmwareHandlers)
            {
                connectionFirmwareHandlers[firmwareHandler] = e.Progress;
            }
            FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(null, firmwareHandler.GetDeviceInformation(((TranslationTable)ServiceProvider.TransTable).CurrentLanguageName));
        }

        protected override void Connecting(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.Connecting(firmwareHandler, e);

            lock (connectionFirmwareHandlers)
            {
                // Scales the handler's own connection progress into the connection share, so a
                // reported 0.5 becomes 0.15; the overall bar then follows the slowest connecting
                // device.
                connectionFirmwareHandlers[firmwareHandler] = e.Progress * ConnectionProgressMax;
            }
            System.Diagnostics.Debug.WriteLine(firmwareHandler.Device.DeviceName + " connecting (progress:" + e.Progress + ", minprogress:" + GetMinProgressConnectionValue());
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetOverallProgress(GetMinProgressConnectionValue());
        }

        /// <summary>
        /// Ends one device's connection phase and branches on its check result. CheckOK starts that
        /// device's download at once, without waiting for the other devices, and any other action
        /// counts the device as failed.
        /// </summary>
        protected override void ConnectionFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            DetachFirmwareConnectionHandler(firmwareHandler);
            lock (connectionFirmwareHandlers)
            {
                // Set to the full connection share before the bar is updated, so this device no
                // longer holds the minimum down, and only then removed.
                connectionFirmwareHandlers[firmwareHandler] = ConnectionProgressMax;
            }
            System.Diagnostics.Debug.WriteLine(firmwareHandler.Device.DeviceName + " connection finished (progress:" + e.Progress + ", minprogress:" + GetMinProgressConnectionValue());
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetOverallProgress(GetMinProgressConnectionValue());


            lock (connectionFirmwareHandlers)
            {
                System.Diagnostics.Debug.WriteLine("ConnectionFinished: connectionFirmwareHandlers.Remove(firmwareHandler)");
                connectionFirmwareHandlers.Remove(firmwareHandler);
            }
            if (e.Action == DeviceActions.CheckOK)
            {
                lock (downloadFirmwareHandlers)
                {
                    System.Diagnostics.Debug.WriteLine("ConnectionFinished: downloadFirmwareHandlers.Add(firmwareHandler, 0.0)");
                    // Uses Add rather than the indexer, so a device already present would throw;
                    // Download clears this dictionary before each run.
                    downloadFirmwareHandlers.Add(firmwareHandler, 0.0);
                }
                // The download progress handlers are attached before the download starts so that
                // its first events are received.
                AttachFirmwareDownloadProgressHandler(firmwareHandler);
                firmwareHandler.DownloadFirmware();
            }
            else
            {
                lock (failedFirmwareHandlers)
                {
                    System.Diagnostics.Debug.WriteLine("ConnectionFinished: failedFirmwareHandlers.Add(firmwareHandler)");
                    failedFirmwareHandlers.Add(firmwareHandler);
                    // All device handlers have returned
                    if (IsLastFirmwareHandler && failedFirmwareHandlers.Count == firmwareHandlers.Count)
                    {
                        System.Diagnostics.Debug.WriteLine("ConnectionFinished: all firmware handlers failed");
                        // The all-failed message appears here only when every device of the run
                        // failed at connection. If any device reached the download phase,
                        // OnFirmwareDownloadFinished shows the summary instead when the last
                        // device ends.
                        FirmwareDownloaderGUI.ShowMessageBox(Title,
                          ((TranslationTable)ServiceProvider.TransTable).Translate("MultipleDeviceDownloadFailed"), MsgBoxButtons.OK,
                          MsgBoxIcon.Error);
                        foreach (IFirmwareHandler handler in failedFirmwareHandlers)
                            // no report for handlers in console mode
                            if (!handler.ConsoleMode)
                                ShowReport(new DownloadReportParams(ServiceProvider, handler.Data.Name, handler.Version, handler.LastError, handler.DisableFirmwareCheckOnDownload), handler);
                        // Marks the failed devices in the dialog; these are the devices a next
                        // Download call will retry.
                        SetFailedDevices();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the overall bar from download progress only once no device is still connecting.
        /// Until then the connection minimum drives the bar, so the two phases don't overwrite each
        /// other, and the diagnostic text is written only in that case too.
        /// </summary>
        private void SetFirmwareDownloadProgress(string diag)
        {
            lock (connectionFirmwareHandlers)
            {
                if (connectionFirmwareHandlers.Count == 0)
                {
                    System.Diagnostics.Debug.WriteLine(diag);
                    ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetOverallProgress(GetMinProgressFirmwareDownloadValue());
                }
            }
        }

        /// <summary>
        /// Resets the run to every device passed to the constructor and clears both outcome lists,
        /// so the next download targets all devices again. It then returns the devices to their
        /// initial state in the dialog and refreshes the firmware details.
        /// </summary>
        protected virtual void OnFirmwareFileChanged(List<IFirmwareHandler> firmwareHandlers)
        {
            this.firmwareHandlers = originalPassedFirmwareHandlers;
            succeededFirmwareHandlers.Clear();
            failedFirmwareHandlers.Clear();
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetDevicesStateToVirgin(GetDevices(this.firmwareHandlers));
            UpdateFirmwareInformation();
        }

        /// <summary>
        /// Moves the device to the start of the download share, ConnectionProgressMax, whatever
        /// progress the event reports.
        /// </summary>
        protected override void OnFirmwareDownloadStarted(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.OnFirmwareDownloadStarted(firmwareHandler, e);

            lock (downloadFirmwareHandlers)
            {
                downloadFirmwareHandlers[firmwareHandler] = ConnectionProgressMax;
            }

            SetFirmwareDownloadProgress(string.Format("{0} firmware download started (progress: {1}, minprogress:{2}", firmwareHandler.Device.DeviceName, e.Progress, GetMinProgressFirmwareDownloadValue()));
        }

        protected override void OnFirmwareDownloadProgress(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.OnFirmwareDownloadProgress(firmwareHandler, e);

            lock (downloadFirmwareHandlers)
            {
                // Maps download progress into the remaining share: 0.5 gives 0.3 + 0.5 × 0.7 =
                // 0.65, and 1 gives 1. Values above 1 are capped.
                double temp = ConnectionProgressMax + e.Progress * (1 - ConnectionProgressMax);
                if (temp > 1)
                    temp = 1;
                downloadFirmwareHandlers[firmwareHandler] = temp;
            }

            SetFirmwareDownloadProgress(string.Format("{0} firmware download (progress: {1}, minprogress:{2}", firmwareHandler.Device.DeviceName, e.Progress, GetMinProgressFirmwareDownloadValue()));
        }

        /// <summary>
        /// Records the device as succeeded only when the action is EndFirmwareDownload, otherwise
        /// as failed, and passes the result to the dialog. When this is the last device of the run,
        /// the summary is an error if any device failed, including those that failed at connection.
        /// Reports then follow for succeeded devices with an empty error text and for failed
        /// devices with their last error.
        /// </summary>
        protected override void OnFirmwareDownloadFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            if (e.Action == DeviceActions.EndFirmwareDownload)
            {
                lock (succeededFirmwareHandlers)
                {
                    succeededFirmwareHandlers.Add(firmwareHandler);
                }
            }
            else
            {
                lock (failedFirmwareHandlers)
                {
                    failedFirmwareHandlers.Add(firmwareHandler);
                }
            }
            // Any exception from the dialog or report calls is caught and dropped, so the progress
            // handlers are still detached and the failed devices still marked below.
            try
            {
                System.Diagnostics.Debug.WriteLine(string.Format("MultipleDeviceFirmwareDownloadManager: EndFirmwareDownload - {0} (LastDevice:{1})", e.Device.DeviceName, Convert.ToString(firmwareHandler.LastDevice)));
                FirmwareDownloaderGUI.EndFirmwareDownload(e.Device, e.ActionMessage,
                                                          e.Action == DeviceActions.EndFirmwareDownload);
                if (IsLastFirmwareHandler)
                {                        
                    if (failedFirmwareHandlers.Count > 0)
                        FirmwareDownloaderGUI.ShowMessageBox(Title,
                          ((TranslationTable)ServiceProvider.TransTable).Translate("MultipleDeviceDownloadFailed"), MsgBoxButtons.OK,
                          MsgBoxIcon.Error);
                    else
                        FirmwareDownloaderGUI.ShowMessageBox(Title,
                          ((TranslationTable)ServiceProvider.TransTable).Translate("MultipleDeviceDownloadFinished"), MsgBoxButtons.OK,
                          MsgBoxIcon.Information);
                    foreach (IFirmwareHandler handler in succeededFirmwareHandlers)
                        // no report for handlers in console mode
                        if (!handler.ConsoleMode)
                            ShowReport(new DownloadReportParams(ServiceProvider, handler.Data.Name, handler.Version, string.Empty, handler.DisableFirmwareCheckOnDownload),handler);
                    foreach (IFirmwareHandler handler in failedFirmwareHandlers)
                        // no report for handlers in console mode
                        if (!handler.ConsoleMode)
                            ShowReport(new DownloadReportParams(ServiceProvider, handler.Data.Name, handler.Version, handler.LastError, handler.DisableFirmwareCheckOnDownload),handler);
                }
            }
            catch (Exception)
            {
            }
            DetachFirmwareDownloadProgressHandler(firmwareHandler);
            // IsLastFirmwareHandler is checked again after detaching, so the dialog marks the
            // failed devices once the run has ended.
            if (IsLastFirmwareHandler)
            {
                SetFailedDevices();
            }
        }

        /// <summary>
        /// Affects only the current run: each handler gets the stop flag set and its connection
        /// cancelled.
        /// </summary>
        private void StopDownload(object sender, EventArgs e)
        {
            foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
            {
                firmwareHandler.StopMultipleDeviceFirmwareDownload = true;
                CancelConnection(firmwareHandler);
            }
        }

        /// <summary>
        /// Answers the dialog's query by rewriting e.State. The result is true only when every
        /// device of the run has ended and either all of them failed or the incoming state was
        /// false. For example, with three devices, two succeeded and one failed, an incoming true
        /// gives false.
        /// </summary>
        private void LastDevice(object sender, StateEventArgs e)
        {
            e.State = IsLastFirmwareHandler &&
                      (failedFirmwareHandlers.Count == firmwareHandlers.Count|| !e.State);
                       
        }

        /// <summary>
        /// An empty run list gives the up-to-date message. Otherwise the user must answer Yes to
        /// the translated confirmation, which names the firmware file, before Download runs.
        /// </summary>
        protected void DownloadFirmware(object sender, FirmwareInformationEventArgs e)
        {
            if (firmwareHandlers.Count == 0)
            {
                FirmwareDownloaderGUI.ShowMessageBox(Title,
                                                     ((TranslationTable)ServiceProvider.TransTable).Translate(
                                                         "DevicesUpToDate"), MsgBoxButtons.OK,
                                                     MsgBoxIcon.Information);

            }
            else
            {
                string msg = ((TranslationTable)ServiceProvider.TransTable).Translate("ReallyDownloadFirmwareMultipleDevices", e.FirmwareFile);
                if (FirmwareDownloaderGUI.ShowMessageBox(Title, msg,
                    MsgBoxButtons.YesNo, MsgBoxIcon.Error) == DialogViewResult.Yes)
                    Download(e);
               
            }
        }
        
        /// <summary>
        /// Adds the chosen firmware file through the first handler of the current run and passes
        /// the exists flag from AddFirmware back to the dialog.
        /// </summary>
        private void AddFirmware(object sender, FirmwareInformationEventArgs e)
        {
            bool firmwareExist;
            AddFirmware(firmwareHandlers[0], e.FirmwareFile, out firmwareExist);
            e.Exists = firmwareExist;
        }

        /// <summary>
        /// Loads the chosen file into each handler of the current run, checking before each handler
        /// that none is downloading. Afterwards, the run is reset to all devices only if no
        /// download is running.
        /// </summary>
        private void LoadFirmwareFile(object sender, FirmwareInformationEventArgs e)
        {
            foreach(IFirmwareHandler firmwareHandler in firmwareHandlers)
            {
                // load firmware only while no download is running
                if (!IsDownloading())
                    firmwareHandler.LoadFirmware(new FileDataReader(e.FirmwareFile,null), true);
            }
            if(!IsDownloading())
                OnFirmwareFileChanged(firmwareHandlers);
        }

        /// <summary>
        /// Once the dialog is initialized, the first device passed to the constructor supplies the
        /// firmware repository, the firmware details and the accepted file extensions. The dialog's
        /// file list is filled now and refilled whenever the repository content changes.
        /// </summary>
        protected override void OnInitialized(object sender, EventArgs e)
        {            
            base.OnInitialized(sender, e);
            IFirmwareHandler firmwareHandler = originalPassedFirmwareHandlers[0];
            repository = new FirmwareRepository(firmwareHandler);
            repository.RepositoryContentChanged += (o, args) => FirmwareDownloaderGUI.SetGuiFirmwareInformationList(repository.GetFirmwareFiles(), null);
            FirmwareDownloaderGUI.SetGuiFirmwareInformationList(repository.GetFirmwareFiles(), null);
            UpdateFirmwareInformation();
            FirmwareDownloaderGUI.SetFirmwareFileExtensions(firmwareHandler.GetFirmwareFileExtensions());
        }

        /// <summary>
        /// True as soon as any handler of the current run is connecting.
        /// </summary>
        protected override bool IsConnecting()
        {
            foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
                if (firmwareHandler.IsConnecting) return true;
            return false;
        }

        /// <summary>
        /// True as soon as any handler of the current run is downloading; LoadFirmwareFile uses
        /// this to block loading while a download runs.
        /// </summary>
        protected override bool IsDownloading()
        {
            foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
                if (firmwareHandler.IsDownloading) return true;
            return false;
        }

        /// <summary>
        /// Shows a non-silent HTML report for one handler. The report is built for the handler's
        /// device when one is set and for its device type otherwise.
        /// </summary>
        private void ShowReport(DownloadReportParams downloadParams, IFirmwareHandler handler)
        {
            if (handler.Device == null)
            {
                ReportManager reportManager = new ReportManager(ServiceProvider, handler.DeviceType);
                reportManager.ConsoleMode = false;
                reportManager.Silent = false;
                reportManager.ShowHTMLReport(downloadParams, null, null);
            }
            else
            {
                ReportManager reportManager = new ReportManager(ServiceProvider, handler.Device);
                reportManager.ConsoleMode = false;
                reportManager.Silent = false;
                reportManager.ShowHTMLReport(downloadParams, null, null);
            }
        }

        /// <summary>
        /// Shows the firmware details read from the first handler passed to the constructor, in the
        /// current language, whatever the current run contains.
        /// </summary>
        private void UpdateFirmwareInformation()
        {

            IFirmwareHandler firmwareHandler =  originalPassedFirmwareHandlers[0];
            Dictionary<string, object> firmwareInformation = new Dictionary<string, object>();
            DateTime creationDate;
            string creator;
            string state;
            firmwareHandler.TryGetFirmwareInformation(firmwareInformation, out creationDate, out creator, out state, ((TranslationTable)ServiceProvider.TransTable).CurrentLanguageName);
            FirmwareDownloaderGUI.SetGuiFirmwareInformation(firmwareInformation, creationDate, creator, state);           
        }

        /// <summary>
        /// Returns the lowest connection progress, starting from ConnectionProgressMax, so an empty
        /// dictionary gives 0.3. For example, entries of 0.15 and 0.3 give 0.15.
        /// </summary>
        private double GetMinProgressConnectionValue()
        {
            double minValue = ConnectionProgressMax;

            lock (connectionFirmwareHandlers)
            {
                foreach (KeyValuePair<IFirmwareHandler, double> firmwareProgress in connectionFirmwareHandlers)
                {
                    if (firmwareProgress.Value < minValue)
                    {
                        minValue = firmwareProgress.Value;
                    }
                }
            }
            return minValue;
        }

        /// <summary>
        /// Returns the lowest progress among devices still downloading, starting from 1. Finished
        /// devices are skipped so they don't hold the bar back, and the result is 1 when none is
        /// downloading. For example, 0.65 and a finished device at 1 give 0.65.
        /// </summary>
        private double GetMinProgressFirmwareDownloadValue()
        {
            double minValue = 1;

            lock (downloadFirmwareHandlers)
            {
                foreach (KeyValuePair<IFirmwareHandler, double> firmwareProgress in downloadFirmwareHandlers)
                {
                    if (firmwareProgress.Value < minValue && firmwareProgress.Key.IsDownloading)
                    {
                        minValue = firmwareProgress.Value;
                    }
                }
            }
            return minValue;
        }

        /// <summary>
        /// Collects each handler's device in list order, in the form the dialog takes device lists.
        /// </summary>
        private ScanInformationVarList GetDevices(List<IFirmwareHandler> firmwareHandlers)
        {
            ScanInformationVarList devices = new ScanInformationVarList();

            foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
            {
                devices.Add(firmwareHandler.Device);
            }
            return devices;
        }

        /// <summary>
        /// Does nothing when no device failed.
        /// </summary>
        private void SetFailedDevices()
        {
            if (failedFirmwareHandlers.Count > 0)
            {
                ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetDevicesStateToFailed(GetDevices(failedFirmwareHandlers));
            }
        }

        /// <summary>
        /// Starts a run and clears the progress dictionaries first. If the previous run had
        /// failures, only those devices form the new run and both outcome lists are cleared.
        /// Otherwise the run list stays as it is, so after a run in which every device succeeded,
        /// the run count equals the succeeded count and the up-to-date message appears instead of a
        /// new download.
        /// </summary>
        private void Download(FirmwareInformationEventArgs e)
        {
            connectionFirmwareHandlers.Clear();
            downloadFirmwareHandlers.Clear();

            if (failedFirmwareHandlers.Count > 0)
            {
                firmwareHandlers = new List<IFirmwareHandler>(failedFirmwareHandlers);
                failedFirmwareHandlers.Clear();
                succeededFirmwareHandlers.Clear();
            }

            if (firmwareHandlers == null || firmwareHandlers.Count == 0 || firmwareHandlers.Count == succeededFirmwareHandlers.Count)
            {
                FirmwareDownloaderGUI.ShowMessageBox(Title,
                                                     ((TranslationTable)ServiceProvider.TransTable).Translate("DevicesUpToDate"), MsgBoxButtons.OK,
                                                     MsgBoxIcon.Information);
            }
            else
            {
                // Only the first handler of the run is checked for loaded firmware.
                if (!firmwareHandlers[0].IsFirmwareLoaded)
                {
                    FirmwareDownloaderGUI.ShowMessageBox(Title,
                        ((TranslationTable)ServiceProvider.TransTable).Translate("NoFirmwareLoaded"), MsgBoxButtons.OK, MsgBoxIcon.Error);                   
                }
                else
                {
                    try
                    {
                        // Before Connect, each device gets a connection entry at 0, is made
                        // silent, has its stop flag cleared and has its connection handlers
                        // attached, so the later callbacks find their entry.
                        foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
                        {
                            connectionFirmwareHandlers.Add(firmwareHandler, 0);
                            firmwareHandler.Silent = true;
                            firmwareHandler.StopMultipleDeviceFirmwareDownload = false;
                            AttachFirmwareConnectionHandler(firmwareHandler);
                            firmwareHandler.Connect();
                        }
                    }
                    catch (Exception)
                    {
                        // If any Connect call throws, the remaining devices are not connected and
                        // the connection handlers of every device in the run are detached; the
                        // exception is not rethrown.
                        foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
                            DetachFirmwareConnectionHandler(firmwareHandler);
                    }
                }
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Removes the StopDownload, DownloadFirmware, LoadFirmwareFile and AddFirmware handlers.
        /// When OnInitialized created the repository, it also disposes the repository and each
        /// handler of the current run list.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).StopDownload -= StopDownload;
            FirmwareDownloaderGUI.DownloadFirmware -= DownloadFirmware;
            FirmwareDownloaderGUI.LoadFirmwareFile -= LoadFirmwareFile;
            FirmwareDownloaderGUI.AddFirmware -= AddFirmware;
            if (repository != null)
            {
                repository.Dispose();
                repository = null;
                foreach (IFirmwareHandler firmwareHandler in firmwareHandlers)
                {
                    ((IDisposable)firmwareHandler).Dispose();
                }
            }
        }
        #endregion
    }
}
