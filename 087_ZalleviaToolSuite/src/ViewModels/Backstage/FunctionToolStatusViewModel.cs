/*
 * Drives the Backstage page that lists installed extensions and reconciles them with update
 * information from the server. The constructor builds the local list from the tool manager's
 * non-embedded tokens and immediately starts an update search. The search merges server entries
 * into that list: unknown tools become remote-only entries, and matching ones gain either update
 * info or incompatibility details. Commands trigger a manual search, installation from a file, or
 * a bulk update through the update manager. A mediator message rebuilds the list from local
 * tokens, and a selection request made during a search is held until the search ends.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.DialogService;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Properties;
using log4net;
using static Zallevia.MyProjects.Facade.UpdateResult;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.Core.Managers.Updating;
using UiResources = Zallevia.ToolSuite.Properties.Resources;
using SuiteUIResources = Zallevia.ToolSuite.Core.Properties.Resources;
using Image = System.Windows.Controls.Image;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// ViewModel for the Extensions page in the Backstage.
    /// </summary>
    public class FunctionToolStatusViewModel : ToolStatusViewModel
    {
        /// <summary>
        /// Supplies extension-specific log texts, captions and install behaviour to the shared
        /// tool-properties base; one instance represents one list entry, local or remote.
        /// </summary>
        public class FunctionToolProperties : ToolPropertiesBase
        {
            public FunctionToolProperties(SystemInstances systemInstances, FunctionToolStatusViewModel parent) : base(systemInstances, parent)
            {
            }

            /// <summary>
            /// Passes the enabled and disabled tooltip texts to the base, which picks between them.
            /// </summary>
            public string InstallFunctionToolTip => GetInstallToolTip(UiResources.Suite_InstallFunctionToolTipEnabled, UiResources.Suite_InstallToolToolTipDisabled);
            #region Overrides of ToolPropertiesBase

            protected override Log Logger => new Log(typeof(FunctionToolProperties));

            protected override string UpdateStartMessage => "Extension update triggered.";
            protected override string UpdateStartDetailMessage => "Start Extension update.";
            protected override string UpdateCanceledMessage => "Cancellation during Extension update.";
            protected override string UpdatePackagedMessage => "Extension update is packaged on server.";
            protected override string UpdateFinishedMessage => "Extension update finished.";

            protected override string DownloadFailedCaption => UiResources.Suite_UpdateUpdateCaption;

            /// <summary>
            /// Each of these message builders appends the error text, or the exception's message,
            /// to a fixed prefix for logging.
            /// </summary>
            protected override string NoDiskSpaceMessage(string error) => "No disc space for extension update: " + error;
            protected override string CloudMaintenanceMessage(string error) => "Cloud services under maintenance: " + error;
            protected override string UpdateErrorMessage(string error) => "Error during Extension update: " + error;
            protected override string UpdateExceptionMessage(Exception ex) => "Exception during Extension update: " + ex.Message;

            /// <summary>
            /// Installing an extension is routed through the base update path with true, not
            /// through DoInstallToolAsync.
            /// </summary>
            protected override void InstallTool(object obj)
            {
                UpdateTool(true);
            }

            /// <summary>
            /// Returns an already completed task whose result is false, without installing
            /// anything.
            /// </summary>
            protected override Task<bool> DoInstallToolAsync()
            {
                return Task.FromResult(false);
            }

            #endregion
        }

        /// <summary>
        /// Dependency identifier that the search compares against each server dependency to detect
        /// entries that require another suite version.
        /// </summary>
        private const string SuiteVersionDependencyGuid = "652DBD34-CBA9-4ABD-B0FB-ABA7DA4937AD";
        /// <summary>
        /// Document type passed to the update manager so that only extension update infos are
        /// requested.
        /// </summary>
        private readonly Guid FunctionToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteFunctionToolsId;

        /// <summary>
        /// Large icon given to every list entry, local or remote; the small icon below is used only
        /// for the page's navigation image.
        /// </summary>
        private readonly BitmapSource _defaultIcon;
        private readonly BitmapSource _listIcon;
        private double _currentSearchProgress;
        private bool _isSearchingForFunctionToolUpdate;
        private DocumentInfo[] _multiUpdates;
        private FunctionToolProperties _selectedFunctionTool;
        /// <summary>
        /// Together with _toolGuidForSelection, holds a selection request deferred until the
        /// running search finishes; only one request can be pending at a time.
        /// </summary>
        private bool _waitingForSearchFinished;
        private Guid _toolGuidForSelection;
        private IEnumerable<FunctionToolProperties> _functionTools;
        private string _statustext;
        /// <summary>
        /// Set while a bulk update runs so that a second invocation returns false at once; cleared
        /// in UpdateAll's finally block.
        /// </summary>
        private bool _multiInvocationBlock;

        private static readonly Log Log = new Log(typeof(FunctionToolStatusViewModel));

        public FunctionToolStatusViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel) : base(systemInstances, backstageViewModel)
        {
            // Registration lets the mediator deliver the RefreshToolRepository message to this
            // instance.
            _systemInstances.Mediator.Register(this);
            Caption = UiResources.Suite_Extensions;
            _defaultIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/extension-256x256.png"));
            _listIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/extension24x20.png"));
            Icon = new Image
            {
                Source = _listIcon,
                Margin = new System.Windows.Thickness(-3, -3, -3, -3)
            };
            AutomationId = BackstageAutomationIds.RepositoriesExtensionsId;

            SearchForFunctionToolUpdateCommand = new RelayCommand(SearchForFunctionToolUpdate);

            InstallFromFileCommand = new RelayCommand(InstallFromFile);
            UpdateAllCommand = new RelayCommand(UpdateAll);
            Statustext = SuiteUIResources.SuiteCore_TextBlockSearchForUpdates;
            FunctionTools = Enumerable.Empty<FunctionToolProperties>();
            // The local list must be in place before the search starts, because the search
            // iterates FunctionTools to reset each entry's checked flag.
            FunctionTools = GetCurrentFunctionTools();

            // The task is not awaited, so the constructor returns before the search finishes;
            // exceptions from this first search are routed through ApplyExceptionHandler.
            SearchForFunctionToolUpdateAsync(true).ApplyExceptionHandler(null);
        }

        /// <summary>
        /// Raised only when a search completes with server data; it is not raised when the server
        /// is unavailable or the search throws.
        /// </summary>
        public event Action<FunctionToolStatusViewModel> SearchCompleted;

        /// <summary>
        /// Acts only when the generic device plugin GUID is requested, and then selects the first
        /// entry whose ToolGuid is the CodeSys GUID. For example, a call made mid-search stores the
        /// GUID and subscribes to PropertyChanged; once IsSearchingForFunctionToolUpdate turns
        /// false, the callback repeats this call, which then selects the entry.
        /// </summary>
        public void TrySelectAvailablePlugin(Guid toolGuid)
        {
            if (!toolGuid.Equals(ToolSuiteConstants.ToolGuid.GenericDevicePlugin)) return;
            Guid codeSysToolId = ToolSuiteConstants.ToolGuid.CodeSys;

            // A request that is already pending wins; later calls are ignored until the callback
            // clears the flag.
            if (_waitingForSearchFinished)
            {
                return;
            }

            if(IsSearchingForFunctionToolUpdate)
            {
                _waitingForSearchFinished = true;
                _toolGuidForSelection = toolGuid;
                PropertyChanged += ReadyToSelectExtensionCallback;
            }
            else
            {
                if (!FunctionTools.Any() || IsSearchingForFunctionToolUpdate) return;
                foreach (var functionTool in FunctionTools)
                {
                    if (functionTool.ToolGuid.Equals(codeSysToolId))
                    {
                        SelectedFunctionTool = functionTool;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores every notification except the one that reports the search flag as false, then
        /// unsubscribes before retrying, so it fires once per deferred request.
        /// </summary>
        private void ReadyToSelectExtensionCallback(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(IsSearchingForFunctionToolUpdate) || IsSearchingForFunctionToolUpdate)
            {
                return;
            }
            PropertyChanged -= ReadyToSelectExtensionCallback;
            _waitingForSearchFinished = false;
            TrySelectAvailablePlugin(_toolGuidForSelection);
        }

        private void InstallFromFile(object obj)
        {
            // Passes the dialog title, the file-dialog filter string and the default extension to
            // the base installer.
            InstallFromFile(UiResources.Suite_SelectContainerFileToInstallExtension, "WelmeTor Extensions (*.fsx)|*.fsx", "fsx");
        }

        private void SearchForFunctionToolUpdate(object o)
        {
            // Manual searches route exceptions through ApplyExceptionHandler, as does the initial
            // check in the constructor.
            SearchForFunctionToolUpdateAsync(false).ApplyExceptionHandler(null);
        }

        /// <summary>
        /// Runs one search: resets the checked flags, fetches update infos, merges them into a
        /// fresh local list, reuses existing objects where possible, and publishes the result. The
        /// finally block clears the search flag on every exit path, including exceptions.
        /// </summary>
        private async Task SearchForFunctionToolUpdateAsync(bool initialCheck)
        {
            // A search that is already running makes any further call return immediately; the flag
            // is set a few lines later.
            if(IsSearchingForFunctionToolUpdate) return;
            foreach (var symbolProp in FunctionTools)
            {
                symbolProp.HasCheckedForUpdate = false;
            }
            CurrentSearchProgress = 0;
            IsSearchingForFunctionToolUpdate = true;
            Statustext = UiResources.Suite_SearchingOnServer;
            var suiteVersionDependencyGuid = new Guid(SuiteVersionDependencyGuid);
            try
            {
                // Starts from freshly built local entries, not from the current list, so
                // remote-only entries from an earlier search are recreated from server data.
                var functionTools = GetCurrentFunctionTools().ToList();

                IEnumerable<UpdateInfo> infos = null;
                OnlineStatusType onlineStatusType;
                try
                {
                    // The cloud availability check and its maintenance dialog happen only for
                    // manual searches; the initial search goes straight to the server.
                    if (!initialCheck)
                    {
                        var checkResult = await _systemInstances.UpdateManager.CheckCloudAvailabilityAsync();
                        if (!checkResult)
                        {
                            await _systemInstances.DialogService.ShowMessageDialogAsync(SuiteUIResources.SuiteCore_CloudMaintenanceMessage,
                                SuiteUIResources.SuiteCore_CloudMaintenanceMessageCaption, DialogIcon.Warning, DialogButtons.Ok).ConfigureAwait(true);
                            Statustext = UiResources.Suite_ServerNotAvailiable;
                            IsSearchingForFunctionToolUpdate = false;
                            return;
                        }

                    }
                    // The initial search uses the init variant of the query, and manual searches
                    // use the regular one.
                    infos = initialCheck
                        ? await _systemInstances.UpdateManager.GetInitUpdateInfosAsync(FunctionToolsDocumentTypeGuid)
                        : await _systemInstances.UpdateManager.GetUpdateInfosAsync(FunctionToolsDocumentTypeGuid);
                    onlineStatusType = OnlineStatusType.Ok;
                    Statustext = SuiteUIResources.SuiteCore_TextBlockSearchForUpdates;
                }
                catch (ServerUnavailableException)
                {
                    onlineStatusType = OnlineStatusType.ServerNotAvailable;
                }
                catch (AggregateException aggregateException)
                {
                    // A server outage wrapped in an AggregateException is treated like a direct
                    // ServerUnavailableException; any other aggregate is rethrown, and the finally
                    // block still clears the search flag.
                    if (aggregateException.InnerExceptions.Any(e => e is ServerUnavailableException))
                    {
                        onlineStatusType = OnlineStatusType.ServerNotAvailable;
                    }
                    else
                    {
                        throw;
                    }
                }

                // A null result is handled the same as an unavailable server: the status text
                // changes and nothing is merged.
                if (onlineStatusType != OnlineStatusType.Ok || infos == null)
                {
                    Statustext = UiResources.Suite_ServerNotAvailiable;
                    IsSearchingForFunctionToolUpdate = false;
                    return;
                }

                foreach (var info in infos)
                {
                    // Matches server entries to local ones by tool GUID.
                    var functionToolProperties = functionTools.FirstOrDefault(properties => properties.ToolGuid == info.Info.Id);
                    if (functionToolProperties == null)
                    {
                        // A server tool with no local counterpart becomes a remote-only entry
                        // (IsLocal false) whose button reads Install and whose release date is
                        // filled in through the callback.
                        functionToolProperties = new FunctionToolProperties(_systemInstances, this)
                                           {
                                               Id = info.Name,
                                               Version = info.Version.ToString(),
                                               UpdateInfo = info,
                                               Description = info.Info.SubTitle,
                                               ImageSource = _defaultIcon,
                                               ToolGuid = info.Info.Id,
                                               IsLocal = false,
                                               ButtonTextForIncompatible = UiResources.Suite_Install
                                           };
                        StartSetReleaseDate(functionToolProperties, info.Info.Id, info.Version.ToString(), (toolProperties, date) => { toolProperties.DateNewVersion = date; });
                        functionTools.Add(functionToolProperties);
                    }
                    else if (info.Dependencies.Count > 0)
                    {
                        // Only dependencies whose ID equals the suite-version GUID mark the entry
                        // as incompatible. A matched entry whose dependencies contain none with
                        // that GUID is left unchanged and receives no UpdateInfo.
                        foreach (var dependency in info.Dependencies.Where(dependency => dependency.Info.Id == suiteVersionDependencyGuid))
                        {
                            functionToolProperties.DateIncompatibleVersion = String.Empty;
                            functionToolProperties.VersionIncompatible = info.Version.ToString();
                            functionToolProperties.ShowIncompatibleToolItems = true;
                            functionToolProperties.IncompatibleDeviceToolTip = dependency.Info.Description;
                            functionToolProperties.HasDependancy = true;
                            functionToolProperties.RequiredVersion = dependency.Version;
                            // The callback writes the release date into DateIncompatibleVersion
                            // rather than into the date of the installed version.
                            StartSetReleaseDate(functionToolProperties, info.Info.Id, info.Version.ToString(),
                                (toolProperties, date) => { toolProperties.DateIncompatibleVersion = date; });
                        }
                    }
                    else
                    {
                        // A matched entry with no dependencies receives the server info as its
                        // available update.
                        functionToolProperties.UpdateInfo = info;
                    }
                }

                var tempFunctionTools = new List<FunctionToolProperties>();

                var updateAllPossible = false;
                foreach (var currentProperties in functionTools)
                {
                    // When an entry already on display has the same update name and version, that
                    // existing object is kept instead of the new one, so the view keeps the
                    // instance it is bound to. For example, if FunctionTools already holds an
                    // entry with update X 2.0 and the merge produces X 2.0 again, the old object
                    // goes into the new list.
                    var propertyToFind = currentProperties.UpdateInfo != null ? FunctionTools.FirstOrDefault(prop => prop.UpdateInfo != null && prop.UpdateInfo.Name == currentProperties.UpdateInfo.Name && prop.UpdateInfo.Version == currentProperties.UpdateInfo.Version) : null;
                    var propToTemp = propertyToFind ?? currentProperties;
                    propToTemp.HasCheckedForUpdate = true;
                    propToTemp.IsRemote = true;

                    // The bulk-update command becomes possible as soon as any entry reports
                    // HasUpdate.
                    if (propToTemp.HasUpdate)
                    {
                        updateAllPossible = true;
                        StartSetReleaseDate(propToTemp, currentProperties.ToolGuid, currentProperties.UpdateInfo?.Version.ToString(),
                            (toolProperties, date) => { toolProperties.DateUpdateVersion = date; });
                    }
                    tempFunctionTools.Add(propToTemp);
                }

                FunctionTools = tempFunctionTools;
                // Counts only local entries that carry update info. Remote-only entries also carry
                // UpdateInfo but have IsLocal false, so with three updatable installed extensions
                // and one new server extension the count is 3.
                UpdateCount = FunctionTools.Count(dt => dt.UpdateInfo!=null && dt.IsLocal);
                IsUpdateAllPossible = updateAllPossible;
                SearchCompleted?.Invoke(this);
            }
            finally
            {
                IsSearchingForFunctionToolUpdate = false;
            }
        }

        /// <summary>
        /// The Equals check compares references, so assigning any newly built list always raises
        /// the notification.
        /// </summary>
        public IEnumerable<FunctionToolProperties> FunctionTools
        {
            get => _functionTools;
            set
            {
                if(Equals(_functionTools, value))
                {
                    return;
                }
                _functionTools = value;
                OnPropertyChanged(nameof(FunctionTools));
            }
        }

        public FunctionToolProperties SelectedFunctionTool
        {
            get => _selectedFunctionTool;
            set
            {
                // Changing the selection also notifies IsFunctionToolSelected, which is derived
                // from it.
                if(_selectedFunctionTool == value)
                {
                    return;
                }
                _selectedFunctionTool = value;
                OnPropertyChanged(nameof(SelectedFunctionTool));
                OnPropertyChanged(nameof(IsFunctionToolSelected));
            }
        }

        public bool IsFunctionToolSelected => SelectedFunctionTool != null;

        public System.Windows.Input.ICommand InstallFromFileCommand { get; set; }

        /// <summary>
        /// Delivered by the mediator under this name; the boolean argument is not read.
        /// </summary>
        [MediatorMessageSink("RefreshToolRepository")]
        private void RefreshToolRepository(bool dummy)
        {
            FunctionToolProperties selectedItem = null;
            var currentFunctionTools = GetCurrentFunctionTools();
            // The previous selection is matched by Id against the rebuilt entries, because the old
            // objects are being replaced.
            if (SelectedFunctionTool != null)
            {
                selectedItem = currentFunctionTools.FirstOrDefault(
                    properties => properties.Id == SelectedFunctionTool.Id);
            }
            if(FunctionTools !=null)
            {
                // Clears the waiting flag on the outgoing objects, which may still be referenced
                // elsewhere after the list is replaced.
                foreach (var functionToolProperties in FunctionTools)
                {
                    functionToolProperties.IsWaiting = false;
                }
            }
            
            // The rebuilt list holds only local entries, so remote-only entries and update info
            // from the last search are gone until the next search.
            FunctionTools = currentFunctionTools;
            if (selectedItem != null)
            {
                selectedItem.IsSelected = true;
            }

            // Becomes null when the previously selected Id is no longer installed.
            SelectedFunctionTool = selectedItem;
        }

        private IEnumerable<FunctionToolProperties> GetCurrentFunctionTools()
        {
            var functionTools = new List<FunctionToolProperties>();
            // Embedded tokens are skipped; every other token produces one local entry.
            foreach (var functionToolToken in FunctionToolTokens.Where(t => !t.IsEmbedded))
            {
                var functionToolProperties = new FunctionToolProperties(_systemInstances, this)
                {
                    ToolGuid = functionToolToken.Manifest.ToolGuid,
                    IsLocal = true,
                    Token = functionToolToken,
                    Id = functionToolToken.Manifest.Id,
                    IsCorrupted = functionToolToken.IsCorrupted,
                    Version = functionToolToken.Manifest.Version,
                    ImageSource = _defaultIcon,
                    Description = ToolHelper.GetDescription(functionToolToken),
                    ReleaseNotes = ToolHelper.GetReleaseNotes(functionToolToken)
                };
                // The callback stores the looked-up release date in Date, the date of the
                // installed version.
                StartSetReleaseDate(functionToolProperties, functionToolToken.Manifest.ToolGuid, functionToolToken.Manifest.Version, (toolProperties, date) => { toolProperties.Date = date; });
                functionTools.Add(functionToolProperties);
            }
            return functionTools;
        }

        public IEnumerable<IToolToken> FunctionToolTokens => _systemInstances.ToolManager.FunctionToolTokens;

        public System.Windows.Input.ICommand SearchForFunctionToolUpdateCommand { get; }


        /// <summary>
        /// These setters raise notifications on every assignment, even when the value is unchanged;
        /// ReadyToSelectExtensionCallback depends on the notification for
        /// IsSearchingForFunctionToolUpdate.
        /// </summary>
        public double CurrentSearchProgress
        {
            get => _currentSearchProgress;
            set
            {
                _currentSearchProgress = value;
                OnPropertyChanged(nameof(CurrentSearchProgress));
            }
        }

        public string Statustext
        {
            get => _statustext;
            set
            {
                _statustext = value;
                OnPropertyChanged(nameof(Statustext));
            }
        }

        public bool IsSearchingForFunctionToolUpdate
        {
            get => _isSearchingForFunctionToolUpdate;
            set
            {
                _isSearchingForFunctionToolUpdate = value;
                OnPropertyChanged(nameof(IsSearchingForFunctionToolUpdate));
            }
        }

        public System.Windows.Input.ICommand UpdateAllCommand { get; set; }

        private void UpdateAll(object obj)
        {
            // Collects the server info of every entry with an available update into the shared
            // array, which the bulk update and its rerun callback both read. The returned task is
            // not awaited, so the command returns at the first await.
            _multiUpdates = FunctionTools.Where(p => p.HasUpdate).Select(p => p.UpdateInfo.Info).ToArray();
            UpdateAll(true);
        }

        /// <summary>
        /// Runs the bulk update: checks for other running instances, optionally asks for
        /// confirmation, shows a progress dialog, and calls the update manager. It returns true
        /// only when the update manager reports the default conclusion.
        /// </summary>
        private async Task<bool> UpdateAll(bool showConfirmationDialog)
        {
            Log.Info("Multi-extension update triggered.");
            if (_multiInvocationBlock)
            {
                return false;
            }
            _multiInvocationBlock = true;

            // Cancelled by the progress dialog's cancel command and disposed in the finally block
            // once the update ends.
            var cancel = new CancellationTokenSource();

            var progress = new ProgressDialogViewModel
            {
                Caption = SuiteUIResources.SuiteCore_DownloadingUpdate,
                CancelCommand = new RelayCommand(o => cancel.Cancel()),
                IsProgressVisible = true
            };

            try
            {
                Log.Info("Multi-extension update trigger accepted.");
                //Check for the multiple instance of application-running
                var canContinue = _systemInstances.UpdateManager.CheckMultiInstances();
                if (!canContinue)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(SuiteUIResources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                        SuiteUIResources.SuiteCore_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok).ConfigureAwait(true);
                    return false;
                }

                if (showConfirmationDialog)
                {
                    var confirmation = await _systemInstances.DialogService.ShowMessageDialogAsync(SuiteUIResources.SuiteCore_UpdateAllPreparing,
                        UiResources.Suite_UpdateAllExtensions, DialogIcon.Question, DialogButtons.OkCancel).ConfigureAwait(true);
                    if (confirmation != (int)DialogResult.Ok)
                    {
                        return false;
                    }
                }

                await _systemInstances.DialogService.ShowProgressDialogAsync(progress);

                // Each progress report updates both the percentage and the caption text that shows
                // it.
                var progressHandler = new Progress<int>();
                progressHandler.ProgressChanged += (sender, i) =>
                {
                    progress.ProgressPercent = i;
                    progress.Caption = String.Format(SuiteUIResources.SuiteCore_DownloadingUpdateProgress, i);
                };

                progress.IsCancelCommandVisible = true;

                Log.Info("Start Multi-extension update.");
                // The first callback reruns this method without the confirmation dialog. The
                // second returns whether IsUpdatingAll was set and clears it: when it is true,
                // true && !(false) yields true and stores false; when it is false, the &&
                // short-circuits and nothing is assigned.
                var (conclusion, error) = _systemInstances.UpdateManager.GetUpdate(_multiUpdates, progressHandler, cancel.Token, () => UpdateAll(false).ResultEx(), () => IsUpdatingAll && !(IsUpdatingAll = false), false);
                // The progress dialog is closed before the conclusion is handled, and the catch
                // block closes it as well.
                progress.FireCompleted();

                switch (conclusion)
                {
                    case UpdateConclusion.Canceled:
                        Log.Info("Cancellation during Multi-extension update.");
                        return false;
                    case UpdateConclusion.CreatingPackage:
                        // Marks a bulk update as pending while the server prepares the package;
                        // the second callback passed to GetUpdate reads and clears this flag.
                        IsUpdatingAll = true;
                        Log.Info("Multi-extension update is packaged on server.");
                        _systemInstances.DialogService.ShowMessageDialogAsync(error,
                            SuiteUIResources.SuiteCore_InstallationDataIsPreparedMessage, DialogIcon.Success, DialogButtons.Ok);
                        return false;
                    case UpdateConclusion.NoDiscSpace:
                        Log.Info("No disc space for Multi-extension update: " + error);
                        _systemInstances.DialogService.ShowMessageDialogAsync(String.Format(SuiteUIResources.SuiteCore_DiskSpaceRequirements, error),
                            SuiteUIResources.SuiteCore_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok);
                        return false;
                    // Matches the enum's zero value; it is the only conclusion that starts the
                    // downloaded update and reaches the final true.
                    case default(UpdateConclusion):
                        _systemInstances.UpdateManager.InitiateAvailableUpdate(false);
                        Log.Info("Multi-extension update finished.");
                        break;
                    // Every other conclusion is logged as an error and shown in a download-failed
                    // dialog with the error text.
                    default:
                        Log.Warn("Error during Multi-extension update: " + error);
                        _systemInstances.DialogService.ShowMessageDialogAsync(String.Format(SuiteUIResources.SuiteCore_ErrorWhileDownloadingUpdates, error),
                            SuiteUIResources.SuiteCore_DownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the update with an error dialog and a false result instead of
                // propagating to the caller.
                Log.Warn("Exception during Extension update", ex);
                progress.FireCompleted();
                _systemInstances.DialogService.ShowMessageDialogAsync(String.Format(SuiteUIResources.SuiteCore_ErrorWhileDownloadingUpdates, ex.Message),
                    SuiteUIResources.SuiteCore_DownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }
            finally
            {
                cancel.Dispose();
                _multiInvocationBlock = false;
            }

            return true;
        }
    }
}
