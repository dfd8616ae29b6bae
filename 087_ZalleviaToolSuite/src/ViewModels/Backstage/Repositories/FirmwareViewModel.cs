/*
 * Presents one firmware entry of a repository list and runs its user actions. Display properties
 * are copied from a FirmwareModel, both in the constructor and again in UpdateFirmwareInfo. The
 * release-status tags only count while the firmware is held locally, and changing IsLocal writes
 * the Local flag back into the model and re-raises every dependent property. Download and remove
 * go through the repository manager behind a progress dialog. Export copies the locally stored
 * file to a path picked in a save dialog and remembers that folder in the settings.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;

using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareViewModel : BindableBase
    {
        /// <summary>
        /// Relative to the common application-data folder; ExportFirmware reads the stored file
        /// from here, named by the firmware's DocumentId alone.
        /// </summary>
        protected const string FirmwareRepositoryDirectory = @"Zallevia\WelmeTor\Datastore\Firmware";

        private static readonly Core.Log Log = new Core.Log("FirmwareViewModel");

        private readonly SystemInstances _systemInstances;
        private bool _isReleaseNotesExpanded;
        private bool _isLocal;
        private string _version;
        private string _releaseNotes;
        private bool _isDeveloperVersion;
        private bool _isWithdrawn;
        private bool _isUnknown;
        private string _fileName;

        public FirmwareViewModel(SystemInstances systemInstances, FirmwareModel firmwareInfo)
        {
            _systemInstances = systemInstances;
            FirmwareInfo = firmwareInfo;

            Version = firmwareInfo.Version;
            ReleaseNotes = firmwareInfo.CurrentUILocalization.ReleaseNotes;

            IsDeveloperVersion = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Development;
            IsWithdrawn = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Withdrawn;
            IsUnknown = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Unknown;

            // Runs after the status flags. When the model is local, the setter re-raises them with
            // the local check applied. When it isn't, the value equals the default false and the
            // setter returns without touching the model.
            IsLocal = firmwareInfo.DocumentLocation.HasFlag(Cloud.Interfaces.ItemLocationType.Local);

            FileName = firmwareInfo.Name;

            ToggleReleaseNotesCommand = new RelayCommand(ToggleReleaseNotes);
            DownloadFirmwareCommand = new AsyncRelayCommand(DownloadFirmwareAsync);
            RemoveFirmwareCommand = new AsyncRelayCommand(RemoveFirmwareAsync);
            ExportFirmwareCommand = new RelayCommand(ExportFirmware);
        }

        /// <summary>
        /// Refreshes every display property from a new model. IsTagged is computed and has no
        /// setter, so it is raised explicitly at the end; IsLocal writes back to the new model only
        /// when its value changes.
        /// </summary>
        public void UpdateFirmwareInfo(FirmwareModel firmwareInfo)
        {
            FirmwareInfo = firmwareInfo;

            Version = firmwareInfo.Version;
            ReleaseNotes = firmwareInfo.CurrentUILocalization.ReleaseNotes;

            IsDeveloperVersion = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Development;
            IsWithdrawn = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Withdrawn;
            IsUnknown = firmwareInfo.FirmwareReleaseStatus == FirmwareReleaseStatusType.Unknown;

            IsLocal = firmwareInfo.DocumentLocation.HasFlag(Cloud.Interfaces.ItemLocationType.Local);

            FileName = firmwareInfo.Name;

            OnPropertyChanged(nameof(IsTagged));
        }

        public ICommand ToggleReleaseNotesCommand { get; }

        public ICommand DownloadFirmwareCommand { get; }

        public ICommand RemoveFirmwareCommand { get; }

        public ICommand ExportFirmwareCommand { get; }

        public FirmwareModel FirmwareInfo { get; private set; }

        public string Version
        {
            get => _version;
            private set => SetProperty(ref _version, value);
        }

        public string ReleaseNotes
        {
            get => _releaseNotes;
            private set => SetProperty(ref _releaseNotes, value);
        }

        public bool IsDeveloperVersion
        {
            // A status tag only counts for local firmware. Example: a withdrawn release held only
            // in the cloud gives IsWithdrawn false, and so IsTagged false.
            get => _isDeveloperVersion && IsLocal;
            private set => SetProperty(ref _isDeveloperVersion, value);
        }

        public bool IsWithdrawn
        {
            get => _isWithdrawn && IsLocal;
            private set => SetProperty(ref _isWithdrawn, value);
        }

        public bool IsUnknown
        {
            get => _isUnknown && IsLocal;
            private set => SetProperty(ref _isUnknown, value);
        }

        public bool IsTagged => IsDeveloperVersion || IsWithdrawn || IsUnknown;

        public bool IsLocal
        {
            get => _isLocal;
            set
            {
                if (_isLocal == value)
                {
                    return;
                }

                _isLocal = value;
                // & binds tighter than |, so the Local bit is cleared first, then Local is set
                // when true or Cloud when false; other flags are kept. Example: Local|Cloud set to
                // false becomes Cloud, and Cloud set to true becomes Cloud|Local.
                FirmwareInfo.DocumentLocation = FirmwareInfo.DocumentLocation & ~Cloud.Interfaces.ItemLocationType.Local | (value ? Cloud.Interfaces.ItemLocationType.Local : Cloud.Interfaces.ItemLocationType.Cloud);

                OnPropertyChanged(nameof(IsLocal));
                // The tag getters depend on IsLocal, so they are raised too, although their fields
                // did not change.
                OnPropertyChanged(nameof(IsDeveloperVersion));
                OnPropertyChanged(nameof(IsWithdrawn));
                OnPropertyChanged(nameof(IsUnknown));
                OnPropertyChanged(nameof(IsTagged));
            }
        }

        public bool IsReleaseNotesExpanded
        {
            get => _isReleaseNotesExpanded;
            set
            {
                if (_isReleaseNotesExpanded == value)
                {
                    return;
                }

                _isReleaseNotesExpanded = value;
                OnPropertyChanged(nameof(IsReleaseNotesExpanded));
            }
        }

        public string FileName
        {
            get => _fileName;
            private set => SetProperty(ref _fileName, value);
        }

        private void ToggleReleaseNotes(object obj) => IsReleaseNotesExpanded = !IsReleaseNotesExpanded;

        private async Task DownloadFirmwareAsync(object obj)
        {
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadFirmware,
                IsProgressVisible = true
            };

            // The dialog is shown before any work, and FireCompleted is called on every path
            // through the try below.
            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

            try
            {
                // The extension comes from Url, or from Name when Url is null, and is compared
                // without regard to case, so "pkg.ZIP" counts. Only zip files that are not yet
                // local trigger the cloud availability check.
                if (Path.GetExtension(FirmwareInfo.Url ?? FirmwareInfo.Name).Equals(".zip", StringComparison.InvariantCultureIgnoreCase)
                    && !FirmwareInfo.DocumentLocation.HasFlag(Cloud.Interfaces.ItemLocationType.Local))
                {
                    var isAvailable = await _systemInstances.FirmwareRepositoryManager.CheckCloudAvailabilityFirmwareAsync();
                    // Unavailability closes the progress dialog, shows a warning and skips the download.
                    if (!isAvailable)
                    {
                        progressDialog.FireCompleted();
                        await _systemInstances.DialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage, Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption, DialogIcon.Warning, DialogButtons.Ok);
                        return;
                    }
                }

                // The progress callback writes each reported percent straight into the dialog.
                await _systemInstances.FirmwareRepositoryManager.DownloadFirmwareAsync(FirmwareInfo,
                    percent =>
                    {
                        progressDialog.ProgressPercent = percent;
                    });

                progressDialog.FireCompleted();
            }
            catch (Exception exception)
            {
                Log.Error($"DownloadFirmwareAsync failed: {FirmwareInfo.DocumentId}", exception);

                progressDialog.FireCompleted();

                // The message is the formatted name and version text, followed after a blank line
                // by the exception text in parentheses.
                var message = string.Format(Resources.Suite_FirmwareDownloadFailedText, FirmwareInfo.Name, Version) + "\n\n(" + exception.Message + ")";
                await _systemInstances.DialogService.ShowMessageDialogAsync(message, Resources.Suite_FirmwareDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        private async Task RemoveFirmwareAsync(object arg)
        {
            var removeDialogResult = await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_ConfirmFirmwareRemovalQuestion, Resources.Suite_DeleteFirmware, DialogIcon.Question,
                new DialogButton(Resources.Suite_Remove, 0, true, false), new DialogButton(Resources.Suite_Cancel, 1));

            // Remove returns 0 and Cancel returns 1; only 1 aborts, and any other result goes on
            // to remove.
            if (removeDialogResult == 1)
            {
                return;
            }

            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_Remove,
                IsProgressVisible = false
            };

            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

            try
            {
                // Removes only the local copy. The dialog is closed on success and on failure,
                // before any error message appears.
                await _systemInstances.FirmwareRepositoryManager.RemoveFirmwareLocallyAsync(FirmwareInfo);
                progressDialog.FireCompleted();
            }
            catch (Exception e)
            {
                Log.Error($"RemoveFirmwareAsync failed: {FirmwareInfo.DocumentId}", e);

                progressDialog.FireCompleted();

                await _systemInstances.DialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_FirmwareRemoveFailed, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// async void, so the command call returns at the first await rather than when the export
        /// ends.
        /// </summary>
        private async void ExportFirmware(object obj)
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The source is the stored copy under the repository directory, named by DocumentId
            // with no extension; the extension offered in the dialog comes from FileName instead.
            var sourceFirmwareFilePath = Path.Combine(appData, FirmwareRepositoryDirectory, FirmwareInfo.DocumentId.ToString());
            var extension = Path.GetExtension(FileName);
            // For example, a FileName of "fw.bin" gives the filter "WelmeTor |*.bin".
            var filter = "WelmeTor |*" + extension;
            var fileDialogViewModel = new FileDialogViewModel
            {
                InitialDirectory = GetInitialDirectory(),
                Filter = filter,
                Title = Core.Properties.Resources.SuiteCore_SaveAs,
                FileName = FileName,
                CheckFileExists = false,
                OverwritePrompt = true
            };

            var dialogResult = await _systemInstances.DialogService.ShowSaveFileDialogAsync(fileDialogViewModel);
            if (dialogResult == DialogResult.Ok && !string.IsNullOrWhiteSpace(fileDialogViewModel.FileName))
            {
                var newFirmwareFilePath = fileDialogViewModel.FileName;
                // The chosen folder is remembered before copying, so it is kept even if the copy
                // fails.
                UpdateFirmwareExportDirectory(newFirmwareFilePath);

                using (var lazyProgress = new LazyProgressDialog(_systemInstances.DialogService, 2000))
                {
                    await lazyProgress.UpdateCaptionAsync(Resources.Suite_ExportingFirmwareFile);

                    try
                    {
                        // Overwrite is allowed because the save dialog has already asked the user
                        // about replacing an existing file.
                        File.Copy(sourceFirmwareFilePath, newFirmwareFilePath, true);
                        await lazyProgress.KeepVisibleFor(1000);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Export firmware file to local file system failed: {FirmwareInfo.DocumentId}", ex);
                        // The progress is disposed before the error dialog so the two are not
                        // shown at once; finally disposes it again on every path.
                        await lazyProgress.DisposeAsync();
                        await _systemInstances.DialogService.ShowMessageDialogAsync(
                            Resources.Suite_FirmwareExportFailedMessage
                            + Environment.NewLine
                            + ex.Message,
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
        /// Uses the saved export folder while it still exists, otherwise the Downloads folder under
        /// the user profile.
        /// </summary>
        private string GetInitialDirectory()
        {
            var initialDirectory = _systemInstances.SettingsManager.FirmwareExportDirectory;
            if (!string.IsNullOrWhiteSpace(initialDirectory)
                && Directory.Exists(initialDirectory))
            {
                return initialDirectory;
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
        }

        private void UpdateFirmwareExportDirectory(string newFirmwareFilePath)
        {
            var directory = Path.GetDirectoryName(newFirmwareFilePath);
            // string.Equals compares ordinally and case-sensitively, so settings are written only
            // when the folder text differs, and a change of case alone counts as different.
            if (!string.Equals(directory, _systemInstances.SettingsManager.FirmwareExportDirectory))
            {
                _systemInstances.SettingsManager.FirmwareExportDirectory = directory;
                _systemInstances.SettingsManager.Save();
            }
        }
    }
}
