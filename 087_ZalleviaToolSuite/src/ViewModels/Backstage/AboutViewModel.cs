/*
 * Backs the About page of the backstage: it shows the suite version, the bundled license data and
 * release notes, and it checks for and installs suite updates. The constructor loads licenses from
 * an embedded JSON resource and starts a silent update check, and the SearchForUpdate command
 * reruns the check with dialogs. The chosen UpdateInfo drives HasUpdate, the release-notes
 * expander and the badge count. UpdateCommand asks the user to confirm before handing the update
 * to UpdateSuiteWorkflow. IsWaiting records the update whose package is still being prepared, and
 * a later check that finds another version clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using static Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.AutomationIds;
using Newtonsoft.Json;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;
using UpdateResult = Zallevia.MyProjects.Facade.UpdateResult;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class AboutViewModel : BackstageItemViewModel
    {
        // Localized metadata element keys
        private const string ReleaseNotes = "ReleaseNotes";

        private static readonly Log _log = new Log("AboutViewModel");

        /// <summary>
        /// Document type passed to both update queries in SearchForUpdateAsync.
        /// </summary>
        private static readonly Guid AutomationSuiteDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteApplicationId;

        private readonly SystemInstances _systemInstances;

        private bool _isLicenseVisible;

        private bool _isSearchingForUpdate;

        private UpdateInfo _updateInfo;

        private bool _installedReleaseNotesVisible;

        private bool _releaseNotesVisible;

        private bool _hasCheckedForUpdate;

        private bool _isWaiting;

        /// <summary>
        /// Snapshot of UpdateInfo taken when IsWaiting turns true, and null while not waiting;
        /// SearchForUpdateAsync compares its Version with a newly found update.
        /// </summary>
        private UpdateInfo _waitingUpdateInfo;

        public AboutViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            Caption = Properties.Resources.Suite_About;
            AutomationId = BackstageAutomationIds.AboutId;
            SearchForUpdateCommand = new RelayCommand(SearchForUpdate);
            // The returned task is not awaited; ApplyExceptionHandler is attached to it instead.
            UpdateCommand = new RelayCommand(o => UpdateToolAsync().ApplyExceptionHandler(null));
            // Can execute only while IsWaiting is true, and executing it clears the wait.
            CancelWaitingCommand = new RelayCommand(
                o => IsWaiting = false,
                p => IsWaiting);
            LoadLicenseData();
            // Passing true marks the initial check, which uses GetInitUpdateInfosAsync and shows
            // no dialog for errors or for finding no update. The task is not awaited, so
            // construction finishes before the result arrives.
            SearchForUpdateAsync(true).ApplyExceptionHandler();
        }

        /// <summary>
        /// Does nothing when no update is known. Otherwise it asks a Yes/No question that names the
        /// new version, and any answer other than Yes returns without starting UpdateSuiteWorkflow.
        /// </summary>
        private async Task UpdateToolAsync()
        {
            if (UpdateInfo != null)
            {
                if (_log.IsInfoEnabled)
                {
                    _log.Info($"CheckForUpdates(object): void - We have an update so start download: {UpdateInfo}.");
                }

                if (
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Properties.Resources.Suite_UpdateUpdateAvail, UpdateInfo.Version),
                        Properties.Resources.Suite_UpdateUpdateCaption,
                        DialogIcon.Warning,
                        DialogButtons.YesNo) != (int)DialogResult.Yes)
                {
                    return;
                }

                await new UpdateSuiteWorkflow(
                    _systemInstances.UpdateManager,
                    UpdateInfo,
                    _systemInstances.DialogService).ExecuteAsync();
            }
        }

        /// <summary>
        /// Downloads the known update under a cancellable progress dialog and then starts it.
        /// Returns true when there is nothing to install or the download succeeded, and false when
        /// it was canceled, failed or paused while the package is created. AlreadyInstalled follows
        /// the success path and also initiates the update.
        /// </summary>
        private async Task<bool> UpdateSuite()
        {
            // no update to install, trust in CheckForUpdates
            if (UpdateInfo == null)
            {
                return true;
            }

            var cancel = new CancellationTokenSource();
            var progress = new ProgressDialogViewModel
            {
                Caption = Core.Properties.Resources.SuiteCore_DownloadingUpdate,
                CancelCommand = new RelayCommand(
                    o => cancel?.Cancel()),
                IsCancelCommandVisible = true,
                IsProgressVisible = true
            };
            try
            {
                var watch = Stopwatch.StartNew();

                string error = null;
                UpdateResult.UpdateConclusion conclusion;

                try
                {
                    await _systemInstances.DialogService.ShowProgressDialogAsync(progress);

                    // Progress<int> raises ProgressChanged on the context where it was created, so
                    // the dialog fields are updated there and not on the download thread.
                    var prog = new Progress<int>();
                    prog.ProgressChanged += (sender, i) =>
                    {
                        progress.ProgressPercent = i;
                        progress.Caption = string.Format(Core.Properties.Resources.SuiteCore_DownloadingUpdateProgress, i);
                    };

                    (conclusion, error) =
                        await Task.Run(
                            () => _systemInstances.UpdateManager.GetUpdate(
                                new[] { UpdateInfo.Info },
                                prog,
                                cancel.Token,
                                () => UpdateSuite().ResultEx(),
                                () =>
                                {
                                    // Callback given to GetUpdate, which also receives one that
                                    // reruns this method through ResultEx. While a package wait is
                                    // pending, this callback clears IsWaiting and answers false;
                                    // otherwise it answers true.
                                    if (IsWaiting)
                                    {
                                        IsWaiting = false;
                                        return false;
                                    }

                                    return true;
                                }),
                            cancel.Token);
                }
                catch (Exception e)
                {
                    // Any exception from showing the dialog or from the download becomes an Error
                    // conclusion, with its message formatted into the error text.
                    conclusion = UpdateResult.UpdateConclusion.Error;
                    error = string.Format(Core.Properties.Resources.SuiteCore_ErrorWhileDownloadingUpdates, e.Message);
                }

                if (conclusion != UpdateResult.UpdateConclusion.Success)
                {
                    watch.Stop();
                    // Keeps the progress dialog up for at least one second: after 300 ms have
                    // elapsed, it waits the remaining 700 ms.
                    if (watch.ElapsedMilliseconds < 1000)
                    {
                        await Task.Delay((int)(1000 - watch.ElapsedMilliseconds), cancel.Token);
                    }

                    progress.FireCompleted();

                    switch (conclusion)
                    {
                        // AlreadyInstalled leaves the switch and continues on the success path
                        // below.
                        case UpdateResult.UpdateConclusion.AlreadyInstalled:
                            break;
                        case UpdateResult.UpdateConclusion.CreatingPackage:
                            // Setting IsWaiting also snapshots the current UpdateInfo into
                            // _waitingUpdateInfo.
                            IsWaiting = true;

                            if (_log.IsInfoEnabled)
                            {
                                _log.Info($"CheckForUpdates(object): void - Download paused due to package creation with {error}.");
                            }

                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                error,
                                Core.Properties.Resources.SuiteCore_InstallationDataIsPreparedMessage,
                                icon:DialogIcon.Warning);
                            return false;
                        case UpdateResult.UpdateConclusion.Canceled:
                            if (_log.IsInfoEnabled)
                            {
                                _log.Info("CheckForUpdates(object): void - Download cancelled.");
                            }

                            return false;
                        // Error and any other conclusion is logged and shown to the user together
                        // with the error text.
                        default:
                            if (_log.IsErrorEnabled)
                            {
                                _log.Error($"CheckForUpdates(object): void - Download failed with {error}.");
                            }

                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                error,
                                Core.Properties.Resources.SuiteCore_DownloadFailed,
                                icon:DialogIcon.Error);
                            return false;
                    }
                }

                watch.Stop();
                if (watch.ElapsedMilliseconds < 1000)
                {
                    await Task.Delay((int)(1000 - watch.ElapsedMilliseconds), cancel.Token);
                }

                progress.FireCompleted();
                // Reached for Success and AlreadyInstalled only, after the same one-second minimum
                // display.
                _systemInstances.UpdateManager.InitiateAvailableUpdate();
            }
            finally
            {
                // Runs on every exit path, including the early returns in the switch, and disposes
                // the token source.
                progress.FireCompleted();
                cancel.Dispose();
                cancel = null;
            }

            if (_log.IsInfoEnabled)
            {
                _log.Info("CheckForUpdates(object): void - Download completed.");
            }

            return true;
        }

        private void LoadLicenseData()
        {
            // Starting from an empty array keeps Licenses non-null when no resource name ends with
            // Licenses.json or when reading or parsing throws. Only the first matching resource
            // name is used.
            Licenses = new License[0];
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Licenses.json"));

                if (resourceName != null)
                {
                    using (var streamReader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
                    {
                        var json = streamReader.ReadToEnd();
                        Licenses = JsonConvert.DeserializeObject<LicenseList>(json).Licenses;
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("Failed loading the license data", e);
            }
        }

        public License[] Licenses { get; private set; }

        public bool IsWaiting
        {
            get => _isWaiting;
            set
            {
                if (value == _isWaiting) return;
                _isWaiting = value;
                // Turning the wait on records which update is awaited, and turning it off forgets
                // it.
                _waitingUpdateInfo = value ? UpdateInfo : null;
                OnPropertyChanged("IsWaiting");
                OnPropertyChanged(nameof(IsWaiting));
            }
        }

        public bool IsLicenseVisible
        {
            get => _isLicenseVisible;
            set
            {
                if (value != _isLicenseVisible)
                {
                    _isLicenseVisible = value;
                    OnPropertyChanged("IsLicenseVisible");
                }
            }
        }

        /// <summary>
        /// Read from the executing assembly's name on each get.
        /// </summary>
        public Version Version => Assembly.GetExecutingAssembly().GetName().Version;

        public ICommand SearchForUpdateCommand { get; }

        public bool IsSearchingForUpdate
        {
            get => _isSearchingForUpdate;
            set
            {
                // Raises a change notification on every set, even when the value is unchanged.
                _isSearchingForUpdate = value;
                OnPropertyChanged("IsSearchingForUpdate");
            }
        }

        public bool InstalledReleaseNotesVisible
        {
            get => _installedReleaseNotesVisible;
            set
            {
                if (value == _installedReleaseNotesVisible)
                {
                    return;
                }
                _installedReleaseNotesVisible = value;
                OnPropertyChanged("InstalledReleaseNotesVisible");
            }
        }

        public string InstalledReleaseNotes
        {
            get
            {
                // Returns an empty string when the manifest has no release-notes entry; otherwise
                // the stored value is localized through ToolHelper.
                if (!_systemInstances.Manifest.Metadata.ContainsKey(ReleaseNotes))
                {
                    return "";
                }

                return
                    ToolHelper.GetLocalizedString(
                        _systemInstances.Manifest.Metadata[ReleaseNotes]);
            }
        }

        public bool InstalledReleaseNotesExpanderVisible
        {
            // Recomputes InstalledReleaseNotes on each read, so empty or whitespace notes hide the
            // expander.
            get => !string.IsNullOrWhiteSpace(InstalledReleaseNotes);
        }

        public bool ReleaseNotesExpanderVisible
        {
            get => !string.IsNullOrWhiteSpace(UpdateInfo?.ReleaseNotes);
        }

        public ICommand UpdateCommand { get; }

        public ICommand CancelWaitingCommand { get; }

        public UpdateInfo UpdateInfo
        {
            get => _updateInfo;
            set
            {
                // There is no equality check, so every set raises the UpdateInfo,
                // ReleaseNotesExpanderVisible and HasUpdate notifications.
                _updateInfo = value;
                OnPropertyChanged("UpdateInfo");
                OnPropertyChanged(nameof(ReleaseNotesExpanderVisible));
                OnPropertyChanged(nameof(HasUpdate));
                // The badge shows 1 when an update is known and 0 otherwise.
                this.MapUpdateCountToBadge(UpdateInfo != null ? 1 : 0);
            }
        }

        public bool HasUpdate
        {
            // False while a check is running and after a failed check, because HasCheckedForUpdate
            // is false then.
            get => HasCheckedForUpdate && UpdateInfo != null;
        }

        public string NewestSuiteVersion { get; set; }

        public bool ReleaseNotesVisible
        {
            get => _releaseNotesVisible;
            set
            {
                if (value == _releaseNotesVisible)
                {
                    return;
                }
                _releaseNotesVisible = value;
                OnPropertyChanged("ReleaseNotesVisible");
            }
        }

        public bool HasCheckedForUpdate
        {
            get => _hasCheckedForUpdate;
            set
            {
                _hasCheckedForUpdate = value;
                OnPropertyChanged(nameof(HasCheckedForUpdate));
                OnPropertyChanged(nameof(HasUpdate));
            }
        }

        private void SearchForUpdate(object obj)
        {
            SearchForUpdateAsync(false).ApplyExceptionHandler();
        }

        /// <summary>
        /// Sets the search flag and clears HasCheckedForUpdate first, so HasUpdate is false while
        /// the query runs. The initial check calls GetInitUpdateInfosAsync and a manual check calls
        /// GetUpdateInfosAsync; only the first returned entry is used.
        /// </summary>
        private async Task SearchForUpdateAsync(bool initialCheck)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug("CheckForUpdates(object): void - Entered method.");
            }

            IsSearchingForUpdate = true;
            HasCheckedForUpdate = false;
            try
            {
                IEnumerable<UpdateInfo> updateInfos;
                if (initialCheck)
                {
                    updateInfos = await _systemInstances.UpdateManager.GetInitUpdateInfosAsync(
                        AutomationSuiteDocumentTypeGuid);
                }
                else
                {
                    updateInfos = await _systemInstances.UpdateManager.GetUpdateInfosAsync(
                        AutomationSuiteDocumentTypeGuid);
                }

                // FirstOrDefault gives null for an empty sequence, which means no update.
                UpdateInfo = updateInfos.FirstOrDefault();

                // A different version appearing while waiting drops the wait: waiting on 2.1 and
                // finding 2.2 sets IsWaiting to false and clears _waitingUpdateInfo. A null result
                // leaves the wait in place.
                if (UpdateInfo != null && _waitingUpdateInfo != null && UpdateInfo.Version != _waitingUpdateInfo.Version)
                {
                    IsWaiting = false;
                }
                
                // Convert.ToString returns an empty string when UpdateInfo is null.
                NewestSuiteVersion = Convert.ToString(UpdateInfo?.Version);
            }
            catch (ServerUnavailableException e)
            {
                // A failed check clears UpdateInfo and the search flag but leaves
                // HasCheckedForUpdate false. Only a manual check shows a dialog, here an error
                // that the server is unavailable.
                UpdateInfo = null;
                IsSearchingForUpdate = false;
                if (!initialCheck)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Properties.Resources.Suite_ServerNotAvailiable,
                        Properties.Resources.Suite_UpdateErrorCaption, 
                        icon:DialogIcon.Error);
                }

                if (_log.IsErrorEnabled)
                {
                    _log.Error($"CheckForUpdates(object): void - Checking for updates failed: {e.Message}.");
                }

                return;
            }
            catch (Exception e)
            {
                UpdateInfo = null;
                IsSearchingForUpdate = false;
                // For any other exception, a manual check shows a warning that contains the
                // exception text.
                if (!initialCheck)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Properties.Resources.Suite_ErrorMessageTheErrorWas, e),
                        Properties.Resources.Suite_UpdateErrorCaption,
                        icon:DialogIcon.Warning);
                }

                if (_log.IsErrorEnabled)
                {
                    _log.Error($"CheckForUpdates(object): void - Checking for updates failed: {e.Message}.");
                }

                return;
            }

            IsSearchingForUpdate = false;
            // Marked as checked only after a successful query.
            HasCheckedForUpdate = true;

            // A manual check that finds nothing tells the user, while the initial check stays
            // silent.
            if (UpdateInfo == null && !initialCheck)
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    Properties.Resources.Suite_UpdateNoUpdate,
                    Properties.Resources.Suite_UpdateNoUpdateCaption,
                    icon:DialogIcon.Warning);
            }
            _log.Debug("CheckForUpdates(object): void - Leaving method.");
        }

        public override void OnNavigateToItem()
        {
            // Records telemetry before the base navigation handling.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemAbout);
            base.OnNavigateToItem();
        }
    }
}
