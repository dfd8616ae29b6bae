/*
 * Wraps one firmware entry for display in a repository list. The constructor and
 * UpdateFirmwareInfo copy version, release notes, release-status flags, location, file name and
 * date from a FirmwareModel, and SetProperty raises change notifications for them. The status
 * flags are reported only while the firmware is stored locally, and the IsLocal setter writes its
 * value back into the model's location flags so the two stay in step. Three commands drive the
 * work: download goes through the repository manager under a progress dialog, removal asks for
 * confirmation first, and export copies the locally stored file to a path picked in a save dialog
 * and remembers that folder in the settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    /// <summary>
    ///     Represents a firmware in <see cref="FirmwareRepositoryViewModel" />
    /// </summary>
    public class FirmwareRepositoryItemViewModel : BindableBase
    {
        /// <summary>
        /// Relative path under the common application data folder; ExportFirmwareAsync joins it
        /// with the firmware's document id to locate the stored file.
        /// </summary>
        protected const string FirmwareRepositoryDirectory =
            @"Zallevia\WelmeTor\Datastore\Firmware";

        private static readonly Log Log = new Log("FirmwareRepositoryItemViewModel");
        private readonly IDialogService _dialogService;
        private readonly IFirmwareRepositoryManager _firmwareRepositoryManager;
        private readonly ISettingsManager _settingsManager;
        private bool _isReleaseNotesExpanded;
        private bool _isLocal;
        private string _version;
        private string _releaseNotes;
        /// <summary>
        /// The three raw status flags below are kept as read from the model; their public getters
        /// mask them with IsLocal.
        /// </summary>
        private bool _isDeveloperVersion;
        private bool _isWithdrawn;
        private bool _isUnknown;
        private string _fileName;
        private string _date;

        /// <summary>
        /// The model must be non-null and have a CurrentUILocalization, since both are dereferenced
        /// directly.
        /// </summary>
        public FirmwareRepositoryItemViewModel(IDialogService dialogService, IFirmwareRepositoryManager firmwareRepositoryManager,
            ISettingsManager settingsManager,
            FirmwareModel firmwareInfo)
        {
            _dialogService = dialogService;
            _firmwareRepositoryManager = firmwareRepositoryManager;
            _settingsManager = settingsManager;

            FirmwareInfo = firmwareInfo;

            Version = firmwareInfo.Version;
            ReleaseNotes = firmwareInfo.CurrentUILocalization.ReleaseNotes;
            IsDeveloperVersion = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Developer;
            IsWithdrawn = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Withdrawn;
            IsUnknown = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Unknown;
            // This goes through the custom IsLocal setter, which reads FirmwareInfo, so
            // FirmwareInfo has to be assigned first; the setter returns early when the value is
            // false, because the field already starts false.
            IsLocal = firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local);

            FileName = firmwareInfo.Name;
            DownloadFirmwareCommand = new AsyncRelayCommand(DownloadFirmwareAsync);
            RemoveFirmwareCommand = new AsyncRelayCommand(RemoveFirmwareAsync);
            // Export is wired through a plain RelayCommand: the returned task is handed to
            // ApplyExceptionHandler instead of being awaited by the command.
            ExportFirmwareCommand = new RelayCommand(obj => ExportFirmwareAsync().ApplyExceptionHandler());

            // Stored as a short date string; the Date getter parses it back before formatting.
            Date = firmwareInfo.DateTime.ToShortDateString();
        }

        /// <summary>
        /// Refreshes every displayed value from a new model. IsTagged has no setter, so its change
        /// is raised explicitly at the end; the IsLocal setter raises it only when IsLocal actually
        /// changes.
        /// </summary>
        public void UpdateFirmwareInfo(FirmwareModel firmwareInfo)
        {
            FirmwareInfo = firmwareInfo;
            Version = firmwareInfo.Version;
            ReleaseNotes = firmwareInfo.CurrentUILocalization.ReleaseNotes;
            IsDeveloperVersion = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Developer;
            IsWithdrawn = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Withdrawn;
            IsUnknown = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Unknown;
            IsLocal = firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local);
            FileName = firmwareInfo.Name;
            // Here the full DateTime.ToString() text is stored; the Date getter parses either form
            // with Convert.ToDateTime.
            Date = firmwareInfo.DateTime.ToString();
            OnPropertyChanged(nameof(IsTagged));
        }

        /// <summary>
        ///     Command for downloading the firmware from online repository
        /// </summary>
        public ICommand DownloadFirmwareCommand { get; }

        /// <summary>
        ///     Command for removing the firmware from the local repository
        /// </summary>
        public ICommand RemoveFirmwareCommand { get; }

        /// <summary>
        ///     Command for export the firmware to a local file system
        /// </summary>
        public ICommand ExportFirmwareCommand { get; }

        /// <summary>
        ///     FirmwareInfo object for this firmware
        /// </summary>
        public FirmwareModel FirmwareInfo { get; private set; }

        /// <summary>
        ///     Version of the firmware
        /// </summary>
        public string Version
        {
            get { return _version; }
            private set { SetProperty(ref _version, value); }
        }

        /// <summary>
        ///     Publishing Date of the firmware
        /// </summary>
        public string Date
        {
            get
            {
                // Convert.ToDateTime parses with the current culture; a null string yields
                // DateTime.MinValue.
                var entryDate = Convert.ToDateTime(_date);
                var formattedGermanDate = entryDate.ToString("dd.MM.yyyy");
                var formattedEnglishDate = entryDate.ToString("MM/dd/yyyy");
                // Only the UI language decides the pattern. Day 5 of month 3 shows as "05.03."
                // plus the year under German, and as "03/05/" plus the year otherwise, where the
                // custom format replaces "/" with the culture's date separator.
                return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ?
                  formattedGermanDate : formattedEnglishDate;
            }
            private set => SetProperty(ref _date, value);
        }

        /// <summary>
        ///     Release Notes of the firmware
        /// </summary>
        public string ReleaseNotes
        {
            get { return _releaseNotes; }
            private set { SetProperty(ref _releaseNotes, value); }
        }

        /// <summary>
        ///     Indicates the firmware is a developer version
        /// </summary>
        public bool IsDeveloperVersion
        {
            // A firmware that exists only remotely reports false here even if its model says
            // Developer; the same masking applies to IsWithdrawn and IsUnknown.
            get { return _isDeveloperVersion && IsLocal; }
            private set { SetProperty(ref _isDeveloperVersion, value); }
        }

        /// <summary>
        ///     Indicates the firmware is a withdrawn firmware
        /// </summary>
        public bool IsWithdrawn
        {
            get { return _isWithdrawn && IsLocal; }
            private set { SetProperty(ref _isWithdrawn, value); }
        }

        public bool IsUnknown
        {
            get { return _isUnknown && IsLocal; }
            private set { SetProperty(ref _isUnknown, value); }
        }

        /// <summary>
        /// Because each of the three flags is masked by IsLocal, this is false for every entry not
        /// stored locally.
        /// </summary>
        public bool IsTagged
        {
            get { return IsDeveloperVersion || IsWithdrawn || IsUnknown; }
        }

        /// <summary>
        ///     Indicates that the firmware is present locally
        /// </summary>
        public bool IsLocal
        {
            get { return _isLocal; }
            set
            {
                if (_isLocal == value)
                    return;
                _isLocal = value;
                // Clears the Local bit, then sets Local or Remote, leaving other bits alone.
                // Example: Remote switched to local gives Remote|Local; Remote|Local switched back
                // gives Remote.
                FirmwareInfo.DocumentLocation = (FirmwareInfo.DocumentLocation & ~ItemLocationType.Local) |
                                                    (value ? ItemLocationType.Local : ItemLocationType.Remote);
                OnPropertyChanged();
                // The status getters and IsTagged depend on IsLocal, so their bindings are
                // refreshed here although their backing fields did not change.
                OnPropertyChanged(nameof(IsDeveloperVersion));
                OnPropertyChanged(nameof(IsWithdrawn));
                OnPropertyChanged(nameof(IsUnknown));
                OnPropertyChanged(nameof(IsTagged));
            }
        }

        /// <summary>
        ///     Indicates if the release notes of the firmware is expanded to be visible
        /// </summary>
        public bool IsReleaseNotesExpanded
        {
            get { return _isReleaseNotesExpanded; }
            set { SetProperty(ref _isReleaseNotesExpanded, value); }
        }

        /// <summary>
        ///     Name of the firmware file.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            private set { SetProperty(ref _fileName, value); }
        }

        private async Task DownloadFirmwareAsync(object obj)
        {
            var progressDialog = new Zallevia.DialogService.ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadFirmware,
                IsProgressVisible = true
            };
            var dialogTask = _dialogService.ShowProgressDialogAsync(progressDialog);
            // The work starts only after the dialog task completes; FireCompleted is called on
            // every path that leaves the try, including the early return and the failure branch.
            await dialogTask;

            try
            {
                // Despite its name the variable holds only the extension, taken from Url when it
                // is set and from Name otherwise, e.g. ".zip".
                var fileName = Path.GetExtension(FirmwareInfo.Url ?? FirmwareInfo.Name);
                // The cloud check is made only for zip packages not yet stored locally; a negative
                // answer shows a warning and the download is not attempted.
                if (fileName.Equals(".zip", StringComparison.InvariantCultureIgnoreCase) &&
                    !FirmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
                {
                    var isCloudAvailable = await _firmwareRepositoryManager.CheckCloudAvailabilityFirmwareAsync();
                    if (isCloudAvailable == false)
                    {
                        progressDialog.FireCompleted();
                        await _dialogService.ShowMessageDialogAsync(
                            CoreResources.SuiteCore_CloudMaintenanceMessage,
                            CoreResources.SuiteCore_CloudMaintenanceMessageCaption,
                            DialogIcon.Warning,
                            DialogButtons.Ok);
                        return;
                    }

                }

                // The manager's percentage is written straight to the dialog; this method does not
                // change IsLocal itself.
                await _firmwareRepositoryManager.DownloadFirmwareAsync(FirmwareInfo, percent => { progressDialog.ProgressPercent = percent; });

                progressDialog.FireCompleted();
            }
            catch (Exception e)
            {
                Log.Error($"DownloadFirmwareAsync failed: {FirmwareInfo.DocumentId}", e);
                progressDialog.FireCompleted();

                // Body is the formatted text with name and version, a blank line, then the
                // exception message in parentheses.
                var body = string.Format(Resources.Suite_FirmwareDownloadFailedText, FirmwareInfo.Name, Version) + "\n\n(" + e.Message + ")";
                var header = Resources.Suite_FirmwareDownloadFailed;
                await _dialogService.ShowMessageDialogAsync(body, header, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        private async Task RemoveFirmwareAsync(object arg)
        {
            var msgBoxResult = await _dialogService.ShowMessageDialogAsync(
                Resources.Suite_ConfirmFirmwareRemovalQuestion,
                Resources.Suite_DeleteFirmware,
                DialogIcon.Question,
                new DialogButton(Resources.Suite_Remove, 0, true),
                new DialogButton(Resources.Suite_Cancel, 1));
            // The buttons return 0 for Remove and 1 for Cancel; only 1 stops, so any other result
            // goes on to removal.
            if (msgBoxResult == 1)
                return;

            var progressDialog = new Zallevia.DialogService.ProgressDialogViewModel
            {
                Caption = Resources.Suite_Remove,
                IsProgressVisible = false
            };
            var dialogTask = _dialogService.ShowProgressDialogAsync(progressDialog);
            await dialogTask;

            try
            {
                // IsLocal is not changed here.
                await _firmwareRepositoryManager.RemoveFirmwareLocallyAsync(FirmwareInfo);
                progressDialog.FireCompleted();
            }
            catch (Exception e)
            {
                Log.Error($"RemoveFirmwareAsync failed: {FirmwareInfo.DocumentId}", e);
                progressDialog.FireCompleted();
                await _dialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_FirmwareRemoveFailed,
                    DialogIcon.Error, DialogButtons.Ok);
            }
        }

        private async Task ExportFirmwareAsync()
        {
            var firmwareLocalRepositoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), FirmwareRepositoryDirectory);
            // The source file is named by the document id, not by FileName; FileName only supplies
            // the suggested target name and the filter extension.
            var sourceFirmwareFilePath = Path.Combine(firmwareLocalRepositoryPath, FirmwareInfo.DocumentId.ToString());
            var fileExt = Path.GetExtension(FileName);
            // The filter allows only the extension of the firmware's file name, e.g. "WelmeTor
            // |*.zip".
            var filter = "WelmeTor |*" + fileExt;
            var fileDialogViewModel = new FileDialogViewModel()
            {
                InitialDirectory = GetInitialDirectory(),
                Filter = filter,
                Title = CoreResources.SuiteCore_SaveAs,
                FileName = FileName,
                CheckFileExists = false,
                OverwritePrompt = true,
            };
            var dialogResult = await _dialogService.ShowSaveFileDialogAsync(fileDialogViewModel);
            // A cancelled dialog or a blank name leaves everything untouched, including the saved
            // export folder.
            if (dialogResult == DialogResult.Ok && !string.IsNullOrWhiteSpace(fileDialogViewModel.FileName))
            {
                var newFirmwareFilePath = fileDialogViewModel.FileName;

                // The folder is saved before the copy, so it is remembered even when the copy
                // fails.
                UpdateFirmwareExportDirectory(newFirmwareFilePath);

                using (var lazyProgress = new LazyProgressDialog(_dialogService, 2000))
                {
                    await lazyProgress.UpdateCaptionAsync(Resources.Suite_ExportingFirmwareFile);

                    try
                    {
                        // Overwrite is allowed because the save dialog already asked about
                        // overwriting; a missing source or a locked target throws and is handled
                        // below.
                        File.Copy(sourceFirmwareFilePath, newFirmwareFilePath, true);
                        await lazyProgress.KeepVisibleFor(1000);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Export firmware file to local file system failed: {FirmwareInfo.DocumentId}", ex);
                        await lazyProgress.DisposeAsync();
                        await _dialogService.ShowMessageDialogAsync(Resources.Suite_FirmwareExportFailedMessage + Environment.NewLine + ex.Message,
                            Resources.Suite_FirmwareExportFailed,
                            DialogIcon.Warning, DialogButtons.Ok);
                    }
                    finally
                    {
                        await lazyProgress.DisposeAsync();
                    }
                }
            }
        }
        /// <summary>
        /// Prefers the saved export folder while it still exists; otherwise falls back to the
        /// Downloads folder under the user profile, whose existence is not checked.
        /// </summary>
        private string GetInitialDirectory()
        {
            string exportDirectory = _settingsManager.FirmwareExportDirectory;
            if (!string.IsNullOrWhiteSpace(exportDirectory) && Directory.Exists(exportDirectory))
                return exportDirectory;

            string downloadsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            return downloadsDirectory;
        }
        private void UpdateFirmwareExportDirectory(string newFirmwareFilePath)
        {
            string newExportDirectory = Path.GetDirectoryName(newFirmwareFilePath); 
            // string.Equals compares ordinally and case-sensitively, so a folder differing only in
            // letter case also triggers a save.
            if (!string.Equals(newExportDirectory, _settingsManager.FirmwareExportDirectory))
            {
                _settingsManager.FirmwareExportDirectory = newExportDirectory;
                _settingsManager.Save();
            }
        }
    }
}
