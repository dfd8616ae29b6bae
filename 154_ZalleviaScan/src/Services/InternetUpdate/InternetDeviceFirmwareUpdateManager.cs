/*
 * Connects a DeviceManager to the firmware update dialog, which is the base View cast to
 * IInternetDeviceFirmwareUpdateGui. The constructor wires the GUI and progress events, ensures the
 * DeviceFirmwareUpdateOnOpen setting exists, and starts a first GUI refresh. An update check runs
 * UpdateWorker on a background thread, which sets the UpdateAvailable, WarningOnUpdateCheck and
 * ErrorOnUpdateCheck flags and then rebuilds the device list through AddInformationToGui. A
 * download queues the checked files per device type and sets _downloadRunning. That flag blocks
 * every new check until the progress handler reports that all files are finished.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services.InternetUpdate
{
    public class InternetDeviceFirmwareUpdateManager
        : InternetUpdateManagerBase, IDisposable
    {
        private readonly DeviceManager _deviceManager;
        private readonly IInternetDeviceFirmwareUpdateGui _internetDeviceFirmwareUpdateGui;
        private System.Threading.Thread _updateThread;
        private System.Threading.Thread _refreshThread;
        private bool _updateCheckDone;
        private bool _downloadRunning;

        /// <summary>
        /// View must get its ServiceProvider before it is cast and wired. Refresh runs last, so the
        /// GUI fills in on a background thread after construction returns.
        /// </summary>
        public InternetDeviceFirmwareUpdateManager(IEditorServiceProvider serviceProvider, DeviceManager deviceManager)
            : base("InternetDeviceFirmwareUpdate", serviceProvider, "LastDeviceFirmwareUpdateCheck")
        {
            ((IEditorService) View).ServiceProvider = ServiceProvider;
            _deviceManager    =  deviceManager;
            _internetDeviceFirmwareUpdateGui = (IInternetDeviceFirmwareUpdateGui) View;
            deviceManager.Progress += DeviceManagerProgress;
            _internetDeviceFirmwareUpdateGui.DownloadFiles       += GuiDownloadFiles;
            _internetDeviceFirmwareUpdateGui.OnFavoriteChanged   += GuiOnFavoriteChanged;
            _internetDeviceFirmwareUpdateGui.UpdateCheck         += GuiUpdateCheck;
            _internetDeviceFirmwareUpdateGui.OnFirmwareFileBrowse += OnFirmwareFileBrowse;
            // The setting is added only when missing, so a stored user choice survives. The
            // default of true makes ShowUpdateDialog run a check each time the dialog opens.
            if (!Settings.Contains("DeviceFirmwareUpdateOnOpen"))
                Settings.Add(new Setting("DeviceFirmwareUpdateOnOpen", typeof(bool), true) { DefaultValue = true });
            foreach (IDeviceType deviceType in deviceManager.GetDevicesThatSupportFirmwareUpdate())
                _internetDeviceFirmwareUpdateGui.FileExtensions.AddRange(deviceType.GetFirmwareFileExtensions(null));
            WarningOnUpdateCheck = false;
            ((Zallevia.Common.Translation.TranslationTable)serviceProvider.TransTable).LanguageChanged += TransTableOnLanguageChanged;
            Refresh();
        }

        /// <summary>
        /// Cleared at the start of each check. It becomes true when at least one checked device's
        /// file list comes back carrying an exception.
        /// </summary>
        public bool WarningOnUpdateCheck{ get; private set; }

        /// <summary>
        /// Validates a locally chosen firmware file. The event args start out as failed, and each
        /// device type is tried in turn. The first one whose handler accepts the extension,
        /// validates the file and registers it wins. If no extension matches, Error stays true and
        /// ErrorMessage stays empty. Otherwise ErrorMessage holds the last failure's text.
        /// </summary>
        private void OnFirmwareFileBrowse(object sender, FirmwareInformationEventArgs e)
        {
            e.Error         = true;
            e.ErrorMessage  = string.Empty;
            foreach (IDeviceType deviceType in _deviceManager.GetDevicesThatSupportFirmwareUpdate())
            {
                // The using block disposes the handler at the end of every iteration, including on
                // continue and break. Device types with no handler are skipped.
                using (IFirmwareHandler fwh = deviceType.CreateFirmwareHandler())
                {
                    if(fwh == null)
                    {
                        continue;
                    }
                    fwh.ServiceProvider = ServiceProvider;
                    bool validExtension = false;
                    foreach (string extension in fwh.GetFirmwareFileExtensions())
                    {
                        // The handler lists extensions without the dot, and the comparison is
                        // exact and case-sensitive. Example: "fw.bin" has extension ".bin", which
                        // matches "bin" but not "BIN". The break keeps the flag true once a match
                        // is found.
                        validExtension = ("."+extension).Equals(System.IO.Path.GetExtension(e.FirmwareFile));
                        if (validExtension)
                        {
                            break;
                        }
                    }
                    if (validExtension)
                    {
                        string message;
                        IFirmwareInformation fi;

                        // All three conditions must hold: the call returns true, fi is non-null,
                        // and its load state is FirmwareFileLoaded. On failure the loop moves on,
                        // so a later device type can still accept the file.
                        if (!(fwh.IsValidFirmwareFile(e.FirmwareFile, out fi, out message) && fi != null && fi.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded))
                        {
                            e.ErrorMessage  = !string.IsNullOrEmpty(message)? message : @"No valid firmwarefile!";
                            continue;
                        }
                        try
                        {
                            bool exists;
                            // Registration can throw FirmwareRepositoryException. Only after it
                            // succeeds are the args marked as successful and the file added to
                            // that device type's list.
                            IFirmwareInformation fileInformation = (new FirmwareRepository(fwh)).RegisterFirmwareFile(e.FirmwareFile, out exists);
                            e.SetDeviceType(deviceType);
                            e.Error         = false;
                            e.ErrorMessage  = string.Empty;
                            _deviceManager.GetFirmwareFileLists(deviceType, false).AddFirmwareFile(fileInformation);
                            break;
                        }
                        catch (FirmwareRepositoryException fre)
                        {
                            // The repository's error text is kept, and the loop tries the next
                            // device type.
                            e.ErrorMessage = fre.Error;
                        }
                    }
                }
            }
            // Runs whether or not the file was accepted, so the GUI reflects any newly added file.
            Refresh();
        }

        private void GuiUpdateCheck(object sender, EventArgs e)
        {
            UpdateCheck();
        }

        /// <summary>
        /// The base class decides whether an automatic check is due, and the check runs only when
        /// AutoUpdatePending is set.
        /// </summary>
        public override void AutoUpdateCheck()
        {
            base.AutoUpdateCheck();
            if(!AutoUpdatePending)
                return;
            UpdateCheck();
        }

        public void ManualUpdateCheck()
        {
            UpdateCheck();
        }

        /// <summary>
        /// The check starts on a background thread before the dialog is shown, so it can still be
        /// running while the dialog is open. After the dialog closes, the checkbox state is written
        /// back to the setting.
        /// </summary>
        public DialogViewResult ShowUpdateDialog(object owner)
        {
            bool performCheck = Settings.Get("DeviceFirmwareUpdateOnOpen").GetBoolValue();
            if (performCheck)
                ManualUpdateCheck();
            _internetDeviceFirmwareUpdateGui.CheckOnOpen = performCheck;
            DialogViewResult result = ((IDialogView)_internetDeviceFirmwareUpdateGui).ShowDialog(owner);
            Settings.Get("DeviceFirmwareUpdateOnOpen").SetValue(_internetDeviceFirmwareUpdateGui.CheckOnOpen,true);
            return result;
        }

        private void TransTableOnLanguageChanged(object sender, EventArgs eventArgs)
        {
            Refresh();
        }

        /// <summary>
        /// Starts a new refresh only when none is alive. A request made while one runs is dropped,
        /// not queued.
        /// </summary>
        private void Refresh()
        {
            if (_refreshThread == null || !_refreshThread.IsAlive)
            {
                _refreshThread = new System.Threading.Thread(AddInformationToGui) { IsBackground = true };
                _refreshThread.Start();
            }
        }

        /// <summary>
        /// Update and UpToDate alias UpdateAvailable (1) and NoUpdateAvailable (0), so they compare
        /// equal to them. Exclude is 7, one past OnlyLocal (6).
        /// </summary>
        public enum UpdateState
        {
            NoUpdateAvailable,
            UpdateAvailable,
            Failed,
            Downloading,
            Skipped,
            Undefined,
            OnlyLocal,
            // Names the internet update dialog uses; the number of Exclude is chosen because no file names it.
            Update = UpdateAvailable,
            UpToDate = NoUpdateAvailable,
            Exclude = OnlyLocal + 1
        }

        /// <summary>
        /// Immutable snapshot of one row in the dialog, created in AddInformationToGui from the
        /// cached file lists.
        /// </summary>
        public class DeviceItem
        {
            private readonly IDeviceType _deviceType;
            private readonly UpdateState _updateState;
            private readonly bool _isFavorite;
            private readonly Exception _exception;
            private readonly DeviceManager.DeviceFirmwareFiles _firmwareFiles;

            public DeviceItem(IDeviceType deviceType, UpdateState updateState, bool isFavorite, Exception exception, DeviceManager.DeviceFirmwareFiles firmwareFiles)
            {
                _deviceType    = deviceType;
                _updateState   = updateState;
                _isFavorite    = isFavorite;
                _exception     = exception;
                _firmwareFiles = firmwareFiles;
            }

            public IDeviceType DeviceType
            {
                get { return _deviceType; }
            }

            public UpdateState UpdateState
            {
                get { return _updateState; }
            }

            public bool IsFavorite
            {
                get { return _isFavorite; }
            }

            public Exception Exception
            {
                get { return _exception; }
            }

            public DeviceManager.DeviceFirmwareFiles FirmwareFiles
            {
                get { return _firmwareFiles; }
            }
        }

        /// <summary>
        /// Ignored while a download runs. The flags are reset and the GUI is marked busy even when
        /// a worker is already alive. In that case no second thread starts and OnBeforeUpdateCheck
        /// is not raised. When a thread does start, that event fires on the calling thread.
        /// </summary>
        private void UpdateCheck()
        {
            if (_downloadRunning)
                return;
            UpdateCheckExecuted = true;
            UpdateAvailable     = false;
            _internetDeviceFirmwareUpdateGui.UpdateCheckRunning(true);
            if (_updateThread == null || !_updateThread.IsAlive)
            {
                _updateThread = new System.Threading.Thread(UpdateWorker) { IsBackground = true };
                if (OnBeforeUpdateCheck != null)
                    OnBeforeUpdateCheck(this, EventArgs.Empty);
                _updateThread.Start();
            }
        }

        /// <summary>
        /// Runs on the update thread. Only devices that are favorites and for which firmware
        /// download is possible are checked.
        /// </summary>
        private void UpdateWorker(object args)
        {
            bool allDevicesSkipped = false;

            try
            {
                WarningOnUpdateCheck = false;
                ErrorOnUpdateCheck = false;
                UpdateAvailable = false;
                List<IDeviceType> deviceTypes = _deviceManager.GetDevicesWithInternetUpdate();
                foreach (IDeviceType deviceType in deviceTypes)
                {
                    if (!_deviceManager.IsDeviceFirmwareFavorite(deviceType) || !deviceType.IsFirmwareDownloadPossible(null))
                        continue;
                    // Set as soon as one device is actually checked.
                    allDevicesSkipped = true;
                    // An exception stored in the returned list only raises a warning. An exception
                    // thrown by the call ends the loop and sets ErrorOnUpdateCheck.
                    var firmwareFiles = _deviceManager.GetFirmwareFileLists(deviceType, true);
                    if (firmwareFiles.Exception != null)
                        WarningOnUpdateCheck = true;
                    if (firmwareFiles.GetFirmwareFiles(FileAvailability.UpdateAvailable).Count > 0)
                        UpdateAvailable = true;
                }
            }
            catch (Exception) { ErrorOnUpdateCheck = true; }
            
            // When no device was checked, any error flag is cleared, so the check date is still
            // stored below.
            if (!allDevicesSkipped)
                ErrorOnUpdateCheck = false;
            if(!ErrorOnUpdateCheck)
                SetLastUpdateCheckDate(DateTime.Now);
            // Must be set before AddInformationToGui. From then on, devices with an empty update
            // list show NoUpdateAvailable instead of Undefined. The flag never resets.
            _updateCheckDone = true;
            AddInformationToGui();
            if (OnAfterUpdateCheck != null)
                OnAfterUpdateCheck(this, EventArgs.Empty);
            // The GUI is told the check has ended only after OnAfterUpdateCheck, which is raised
            // on this worker thread.
            _internetDeviceFirmwareUpdateGui.UpdateCheckRunning(false);
        }

        /// <summary>
        /// Rebuilds the rows from cached lists without fetching, and recomputes UpdateAvailable
        /// from them. Example: a favorite with internet update and two update files gets
        /// UpdateAvailable. With zero files it gets NoUpdateAvailable only after a check, and
        /// Undefined before one. A control-file download, unavailable or access exception gives
        /// Failed, and any other exception leaves Undefined. Non-favorites always stay Undefined.
        /// </summary>
        private void AddInformationToGui()
        {
            List<DeviceItem> deviceItems = new List<DeviceItem>();
            UpdateAvailable = false;
            foreach (IDeviceType deviceType in _deviceManager.GetDevicesThatSupportFirmwareUpdate())
            {
                // Reserved devices and devices whose firmware cannot be downloaded get no row at
                // all.
                if (!deviceType.IsFirmwareDownloadPossible(null) || deviceType.IsReserved)
                    continue;
                DeviceManager.DeviceFirmwareFiles firmwareFileLists = _deviceManager.GetFirmwareFileLists(deviceType, false);
                Exception                         error             = firmwareFileLists != null ? firmwareFileLists.Exception : null;
                var item                                                    = UpdateState.Undefined;
                if (_deviceManager.IsDeviceFirmwareFavorite(deviceType) && deviceType.SupportsInternetUpdate)
                {
                    if (error != null)
                    {
                        if(error as DeviceManager.ControlFileDownloadException != null
                           || error as DeviceManager.ControlFileUnavailableException != null
                           || error as DeviceManager.ControlFileAccessException != null)
                          item = UpdateState.Failed;
                    }
                    else if (firmwareFileLists != null && firmwareFileLists.GetFirmwareFiles(FileAvailability.UpdateAvailable) != null)
                    {
                        if (firmwareFileLists.GetFirmwareFiles(FileAvailability.UpdateAvailable).Count > 0)
                        {
                            item = UpdateState.UpdateAvailable;
                            UpdateAvailable = true;
                        }
                        else if(_updateCheckDone)
                            item = UpdateState.NoUpdateAvailable;
                    }   
                }
                deviceItems.Add(new DeviceItem(deviceType, item, _deviceManager.IsDeviceFirmwareFavorite(deviceType), error, firmwareFileLists));
                // The GUI receives the growing list after each device, then once more with true
                // after the loop. With no devices, only the final call happens.
                _internetDeviceFirmwareUpdateGui.ShowDeviceItems(deviceItems, false);
            }
            _internetDeviceFirmwareUpdateGui.ShowDeviceItems(deviceItems, true);
        }

        /// <summary>
        /// Does nothing unless the last refresh or check found an update. Checked files are matched
        /// by reference against each device type's UpdateAvailable list. A file found in no list is
        /// not queued, and device types with no match are not added.
        /// </summary>
        private void GuiDownloadFiles(object sender, EventArgs e)
        {
            if (!UpdateAvailable)
                return;
            _deviceManager.ClearFiles();
            List<IFileInformationBase> checkedFirmwareFiles = _internetDeviceFirmwareUpdateGui.GetCheckedFirmwareFiles();
            foreach (IDeviceType deviceType in _deviceManager.GetDevicesThatSupportFirmwareUpdate())
            {
                List<IFileInformationBase> files = new List<IFileInformationBase>();
                foreach (IFileInformationBase fileInformationToDownload in checkedFirmwareFiles)
                    foreach (IFileInformationBase firmwareFile in _deviceManager.GetFirmwareFileLists(deviceType, false).GetFirmwareFiles(FileAvailability.UpdateAvailable))
                        if (firmwareFile == fileInformationToDownload)
                        {
                            files.Add(fileInformationToDownload);
                            break;
                        }
                if (files.Count > 0)
                    _deviceManager.AddFiles(deviceType, files);
            }
            _downloadRunning = true;
            _internetDeviceFirmwareUpdateGui.SetFileDownloadStarted();
            // Per-file results come back through DeviceManagerProgress.
            _deviceManager.DownloadFiles();
            if (OnDownloadStarted != null)
                OnDownloadStarted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each finished file triggers a refresh. OnDownloadFinished is raised before
        /// _downloadRunning is cleared, so a handler that calls ManualUpdateCheck is still ignored.
        /// </summary>
        private void DeviceManagerProgress(object sender, DeviceManager.ProgressEventArgs e)
        {
            _internetDeviceFirmwareUpdateGui.SetFileDownloadProgress(e.FirmwareFile, e.Progress);
            if (e.Finished)
            {
                _internetDeviceFirmwareUpdateGui.SetFileDownloadFinished(e.FirmwareFile, e.Succeed, e.FinishedAll);
                Refresh();
                if (e.FinishedAll)
                {
                    if (OnDownloadFinished != null)
                        OnDownloadFinished(this, EventArgs.Empty);
                    _downloadRunning = false;
                }
            }
        }

        /// <summary>
        /// Stores the favorite flag under a per-device-type path with the key "Favorite". No
        /// refresh follows, so rows keep their old state until the next refresh.
        /// </summary>
        private void GuiOnFavoriteChanged(IDeviceType deviceType, bool isFavorite)
        {
            string path = Definitions.GetFavoriteStoragePath(deviceType);
            StorageManager.StoreBoolValue(path, "Favorite", isFavorite);
        }

        /// <summary>
        /// Removes the language, progress and DownloadFiles subscriptions, then disposes the GUI,
        /// which must implement IDisposable or the cast throws.
        /// </summary>
        public void Dispose()
        {
            ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).LanguageChanged -= TransTableOnLanguageChanged;
            _deviceManager.Progress                              -= DeviceManagerProgress;
            _internetDeviceFirmwareUpdateGui.DownloadFiles       -= GuiDownloadFiles;
            ((IDisposable)_internetDeviceFirmwareUpdateGui).Dispose();
        }

        public event EventHandler<EventArgs> OnBeforeUpdateCheck;
        public event EventHandler<EventArgs> OnAfterUpdateCheck;
        public event EventHandler<EventArgs> OnDownloadStarted;
        public event EventHandler<EventArgs> OnDownloadFinished;
    }
}
