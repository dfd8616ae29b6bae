/*
 * View model for one app entry in a repository list. It copies display values from an AppModel and
 * offers download, remove and export commands, each driven through the dialog service. The
 * developer, withdrawn and unknown tags report true only while the entry is local, and the IsLocal
 * setter keeps the Local bit of AppInfo.DocumentLocation in step with the flag and raises changes
 * for every value derived from it. UpdateAppInfo reloads all values from a new model. Export
 * copies the stored file from a folder under common application data to a path the user picks, and
 * remembers that folder in settings for the next save dialog.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class AppRepositoryItemViewModel : BindableBase
    {
        private static readonly Log Log = new Log("AppRepositoryItemViewModel");

        private readonly IDialogService _dialogService;
        private readonly IAppRepositoryManager _appRepositoryManager;
        private readonly ISettingsManager _settingsManager;

        /// <summary>
        /// The status fields below hold the raw release status of the model; their public getters
        /// combine them with IsLocal.
        /// </summary>
        private bool _isDetailsExpanded;
        private bool _isLocal;
        private string _version;
        private string _detailsNotes;
        private bool _isDeveloperVersion;
        private bool _isWithdrawn;
        private bool _isUnknown;
        private string _fileName;
        private string _date;

        public ICommand DownloadAppCommand { get; }
        public ICommand RemoveAppCommand { get; }
        public ICommand ExportAppCommand { get; }

        public AppModel AppInfo { get; private set; }

        public string Version
        {
            get { return _version; }
            private set { SetProperty(ref _version, value); }
        }

        public string Date
        {
            get
            {
                // The pattern depends on the UI language: a German UI gets day first with dots,
                // every other language month first with slashes.
                var uiCulture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de"
                    ? "dd.MM.yyyy"
                    : "MM/dd/yyyy";
                // _date holds a string written by ToShortDateString or ToString in the current
                // culture, so it is parsed back with the current culture and then reformatted with
                // the invariant culture so the separators come out literally.
                var dt = Convert.ToDateTime(_date);
                return dt.ToString(uiCulture, CultureInfo.InvariantCulture);
            }
            private set { SetProperty(ref _date, value); }
        }

        public string Details
        {
            get { return _detailsNotes; }
            private set { SetProperty(ref _detailsNotes, value); }
        }

        public bool IsDeveloperVersion
        {
            // A tag only counts for an app that is present locally, so a remote entry with
            // Developer status still reads false here.
            get { return _isDeveloperVersion && IsLocal; }
            private set { SetProperty(ref _isDeveloperVersion, value); }
        }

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

        public bool IsTagged
        {
            // IsTagged has no backing field, so the IsLocal setter and UpdateAppInfo must raise
            // its change themselves.
            get { return IsDeveloperVersion || IsWithdrawn || IsUnknown; }
        }

        public bool IsLocal
        {
            get { return _isLocal; }
            set
            {
                // Returning on an unchanged value avoids rewriting the location flags and sending
                // redundant notifications.
                if (_isLocal == value)
                    return;
                _isLocal = value;
                // The Local bit is cleared and then set again only when value is true, so other
                // location bits are kept; a location of Local plus another flag becomes just the
                // other flag when IsLocal turns false.
                AppInfo.DocumentLocation &= ~ItemLocationType.Local;
                AppInfo.DocumentLocation |= (value ? ItemLocationType.Local : default(ItemLocationType));
                OnPropertyChanged(nameof(IsLocal));
                // These getters read IsLocal, so bindings to them must be told to re-read.
                OnPropertyChanged(nameof(IsDeveloperVersion));
                OnPropertyChanged(nameof(IsWithdrawn));
                OnPropertyChanged(nameof(IsUnknown));
                OnPropertyChanged(nameof(IsTagged));
            }
        }

        public bool IsDetailsExpanded
        {
            get { return _isDetailsExpanded; }
            set { SetProperty(ref _isDetailsExpanded, value); }
        }

        public string FileName
        {
            get { return _fileName; }
            private set { SetProperty(ref _fileName, value); }
        }

        /// <summary>
        /// appInfo must not be null, and its CurrentUILocalization is read at once for the release
        /// notes.
        /// </summary>
        public AppRepositoryItemViewModel(IDialogService dialogService, IAppRepositoryManager appRepositoryManager, ISettingsManager settingsManager, AppModel appInfo)
        {
            _dialogService = dialogService;
            _appRepositoryManager = appRepositoryManager;
            _settingsManager = settingsManager;

            AppInfo = appInfo;

            Version = appInfo.Version;
            Details = appInfo.CurrentUILocalization.ReleaseNotes;
            IsDeveloperVersion = appInfo.AppReleaseStatus == AppReleaseStatusType.Developer;
            IsWithdrawn = appInfo.AppReleaseStatus == AppReleaseStatusType.Withdrawn;
            IsUnknown = appInfo.AppReleaseStatus == AppReleaseStatusType.Unknown;
            // AppInfo is already assigned, so the setter rewrites the same Local bit it was read
            // from; since _isLocal starts false, notifications fire here only for a local app.
            IsLocal = appInfo.DocumentLocation.HasFlag(ItemLocationType.Local);

            FileName = appInfo.FileName;

            DownloadAppCommand = new AsyncRelayCommand(DownloadAppAsync);
            RemoveAppCommand = new AsyncRelayCommand(RemoveAppAsync);

            // MVP: using action/func which do only wrap the async method
            ExportAppCommand = new Theme.Infrastructure.RelayCommand((obj) => ExportAppAsync().ApplyExceptionHandler());

            // Stored as a culture-specific short date string that the Date getter parses and
            // reformats.
            Date = appInfo.DateTime.ToShortDateString();
        }

        /// <summary>
        /// Replaces the wrapped model and refreshes every shown value; the SetProperty-based
        /// setters raise a change only when a value actually differs.
        /// </summary>
        public void UpdateAppInfo(AppModel appInfo)
        {
            // AppInfo is assigned before IsLocal so the IsLocal setter edits the flags of the new
            // model, not the old one.
            AppInfo = appInfo;

            Version = appInfo.Version;
            Details = appInfo.CurrentUILocalization.ReleaseNotes;
            IsDeveloperVersion = appInfo.AppReleaseStatus == AppReleaseStatusType.Developer;
            IsWithdrawn = appInfo.AppReleaseStatus == AppReleaseStatusType.Withdrawn;
            IsUnknown = appInfo.AppReleaseStatus == AppReleaseStatusType.Unknown;
            IsLocal = appInfo.DocumentLocation.HasFlag(ItemLocationType.Local);
            FileName = appInfo.FileName;
            // Unlike the constructor this stores date and time, but the Date getter's pattern
            // drops the time part again.
            Date = appInfo.DateTime.ToString();

            // notify changes if compare results of IsDeveloperVersion and IsWithdrawn have changed
            OnPropertyChanged(nameof(IsTagged));
        }

        private async Task DownloadAppAsync(object obj)
        {
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadApp,
                IsProgressVisible = true
            };
            // The progress dialog opens before any check, so every exit path below must call
            // FireCompleted to close it.
            await _dialogService.ShowProgressDialogAsync(progressDialog);
            try
            {
                // The extension comes from Url when it is set and from Name otherwise, and the
                // comparison ignores case, so a Url ending in ".ZIP" counts as a zip; only zip
                // entries not yet local need the cloud availability check.
                var isZip = Path.GetExtension(AppInfo.Url ?? AppInfo.Name)
                    .Equals(".zip", StringComparison.InvariantCultureIgnoreCase);
                var isLocal = AppInfo.DocumentLocation.HasFlag(ItemLocationType.Local);
                if (isZip && !isLocal)
                {
                    var cloudIsAvailable = await _appRepositoryManager.CheckCloudAvailabilityAppAsync();
                    // The maintenance warning closes the progress dialog and skips the download.
                    if (!cloudIsAvailable)
                    {
                        progressDialog.FireCompleted();
                        await _dialogService.ShowMessageDialogAsync(
                            Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage,
                            Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption, DialogIcon.Warning,
                            DialogButtons.Ok);
                        return;
                    }
                }

                // The callback writes each reported percent straight to the dialog; the default
                // token means this single download cannot be cancelled.
                await _appRepositoryManager.DownloadAppAsync(
                    AppInfo,
                    (percent) => progressDialog.ProgressPercent = percent,
                    default);
                progressDialog.FireCompleted();
            }
            catch (Exception ex)
            {
                Log.Error($"DownloadAppAsync failed: {AppInfo.DocumentId}", ex);
                // The progress dialog is closed before the error message opens; the message adds
                // the exception text in parentheses after a blank line.
                progressDialog.FireCompleted();
                var message = string.Format(Resources.Suite_AppDownloadFailedText, AppInfo.Name, Version) + "\n\n(" + ex.Message + ")";
                await _dialogService.ShowMessageDialogAsync(message, Resources.Suite_AppDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Asks for confirmation first; only result 1, the Cancel button, stops here, so any other
        /// result proceeds with the removal.
        /// </summary>
        private async Task RemoveAppAsync(object arg)
        {
            var removalDialogRes = await _dialogService.ShowMessageDialogAsync(
                Resources.Suite_ConfirmAppRemovalQuestion,
                Resources.Suite_DeleteApp,
                DialogIcon.Warning,
                new DialogButton(Resources.Suite_Remove, 0, true, false),
                new DialogButton(Resources.Suite_Cancel, 1)
            );
            if (removalDialogRes == 1)
                return;

            // No percentage is shown because the removal call reports no progress.
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_Remove,
                IsProgressVisible = false
            };
            await _dialogService.ShowProgressDialogAsync(progressDialog);
            try
            {
                await _appRepositoryManager.RemoveAppLocallyAsync(AppInfo);
                progressDialog.FireCompleted();
            }
            catch (Exception ex)
            {
                Log.Error($"RemoveAppAsync failed: {AppInfo.DocumentId}", ex);
                progressDialog.FireCompleted();
                await _dialogService.ShowMessageDialogAsync(ex.Message, Resources.Suite_AppRemoveFailed, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// The source file is AppInfo.Path resolved against the repository root folder under common
        /// application data; the save dialog's filter only offers the source's own extension, so a
        /// source ending in .zip gives the pattern *.zip.
        /// </summary>
        private async Task ExportAppAsync()
        {
            var currentSingleFileAppsDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                _appRepositoryManager.RepositoryRootFolderName);

            var sourceAppFilePath = Path.Combine(currentSingleFileAppsDir, AppInfo.Path);
            var extenstion = Path.GetExtension(AppInfo.Path);
            var filter = "WelmeTor |*" + extenstion;

            var fileDialogViewModel = new FileDialogViewModel
            {
                InitialDirectory = GetInitialDirectory(),
                Filter = filter,
                Title = Core.Properties.Resources.SuiteCore_SaveAs,
                FileName = AppInfo.FileName,
                CheckFileExists = false,
                OverwritePrompt = true
            };
            var token = await _dialogService.ShowSaveFileDialogAsync(fileDialogViewModel);
            // Only an OK result with a non-blank file name leads to a copy; cancelling changes
            // nothing, including the saved export folder.
            if (token == DialogResult.Ok &&
                !string.IsNullOrWhiteSpace(fileDialogViewModel.FileName))
            {
                var newAppFilePath = fileDialogViewModel.FileName;
                // The folder is saved before the copy, so it is remembered even when the copy
                // fails.
                UpdateAppExportDirectory(newAppFilePath);
                using var lazyProgress = new LazyProgressDialog(_dialogService, 2000);
                await lazyProgress.UpdateCaptionAsync(Resources.Suite_ExportingAppFile);
                try
                {
                    // Overwriting is allowed because the save dialog has already asked the user
                    // about an existing file.
                    File.Copy(sourceAppFilePath, newAppFilePath, true);
                    await lazyProgress.KeepVisibleFor(1000);
                }
                catch (Exception ex)
                {
                    Log.Error($"Export app file to local file system failed: {AppInfo.DocumentId}", ex);
                    // The progress dialog is closed before the warning opens, so the warning is
                    // not hidden behind it.
                    await lazyProgress.DisposeAsync();
                    await _dialogService.ShowMessageDialogAsync(Resources.Suite_AppExportFailedMessage + Environment.NewLine + ex.Message,
                                                                Resources.Suite_AppExportFailed, DialogIcon.Warning, DialogButtons.Ok);
                }
                finally
                {
                    await lazyProgress.DisposeAsync();
                }
            }
        }

        /// <summary>
        /// Uses the saved export folder when it is non-blank and still exists; otherwise it falls
        /// back to Downloads under the user profile, a path built here without checking that it
        /// exists.
        /// </summary>
        private string GetInitialDirectory()
        {
            var initialDircetory = _settingsManager.AppExportDirectory;

            if (!string.IsNullOrWhiteSpace(initialDircetory) && Directory.Exists(initialDircetory))
                return initialDircetory;

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
        }

        /// <summary>
        /// Saves last Export Directory to settings
        /// </summary>
        /// <param name="newAppFilePath">new selected path</param>
        private void UpdateAppExportDirectory(string newAppFilePath)
        {
            // string.Equals compares ordinally, so the same folder with different letter case
            // counts as a change; settings are written only when the folder differs, not on every
            // export.
            var path = Path.GetDirectoryName(newAppFilePath);

            if (!string.Equals(path, _settingsManager.AppExportDirectory))
            {
                _settingsManager.AppExportDirectory = path;
                _settingsManager.Save();
            }
        }
    }
}
