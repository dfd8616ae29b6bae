/*
 * Fetches document metadata for every pair of part number and document type, turns each document
 * group into one DocumentItemFunctionViewModel, and offers a download-all button as its single
 * additional command. A load starts one request per pair in parallel. Each result is moved onto
 * the UI dispatcher before it is grouped and added to Items, so results from different requests
 * build up in Items as they finish. The searching and bulk-download flags are checked and set
 * under one lock, so a new load or a new bulk download does not start while the other is in
 * progress. A finished bulk download clears its flag and reloads the list if the view is active.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document
{
    public class DocumentListFunctionViewModel : ListFunctionViewModel, Zallevia.Suite.Design.ComponentDetails.ViewModels.IHaveAdditionalCommand
    {
        private static readonly Log Log = new Log("DocumentListFunctionViewModel");
        private readonly IInfoApiHandler _infoHandler;
        private readonly IContentHandler _contentHandler;
        private readonly SystemInstancesBase _systemInstances;
        private readonly Zallevia.DialogService.IDialogService _dialogService;
        private readonly IList<Guid> _documentTypes;
        private readonly List<string> _partNumbers;
        private bool _isSearching;
        /// <summary>
        /// Reset from the document type count at the start of every load and only used there to
        /// detect an empty configuration.
        /// </summary>
        private int _docTypeCnt;
        /// <summary>
        /// GetDocumentInfosCompletedAsync moves its work onto this context's dispatcher before
        /// touching Items or the status flags.
        /// </summary>
        private readonly Zallevia.ToolSuite.SDK.Threading.UIContext _uiContext = Zallevia.ToolSuite.SDK.Threading.UIContext.FromCurrentThread();
        /// <summary>
        /// Guards only the check-and-set of IsSearching and _isDownloadingAllDocs; both flags are
        /// cleared later without the lock.
        /// </summary>
        private readonly object _loadListLock = new object();
        private bool _isDownloadingAllDocs;
        private bool _noDocsAvailable;
        private bool _serverUnavailable;
        public DocumentListFunctionViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, Zallevia.DialogService.IDialogService dialogService, IEnumerable<string> partNumbers, IList<Guid> documentTypes, string title, string automationId)
            : base(host, previousFunctionViewModel, title, automationId)
        {
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _documentTypes = documentTypes;
            // Blank and whitespace-only part numbers are dropped, so a list given only blanks
            // makes no requests and reports no documents.
            _partNumbers = partNumbers.Where(p => !String.IsNullOrWhiteSpace(p)).ToList();

            _infoHandler = _systemInstances.Create<IInfoApiHandler>();
            _contentHandler = _systemInstances.Create<IContentHandler>();
            NoDocsAvailable = false;
            ServerUnavailable = false;
            // Stays false until a load finds at least one document without the "Local" tag.
            Enabled = false;
            InitialSelection = true;

            // LoadDocumentsAsync and DownloadAllDocumentsAsync address the download-all button as
            // AdditionalCommands[0], so it must remain the first entry.
            AdditionalCommands = new ObservableCollection<CommandButtonSettingsBase>
            {
                new CommandButtonSettings()
                {
                    IsEnabled = false,
                    Title = ControlIcons.GetIcon("folder-download2"),
                    ActivateCommand = new RelayCommand(o => DownloadAllDocumentsAsync().ApplyExceptionHandler()),
                    IsVisible = true,
                    ToolTip = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DownloadAll
                }
            };
            // The primary action button starts hidden and disabled.
            CommandButtonSettings = new CommandButtonSettings() { IsEnabled = false, IsVisible = false, Title = Resources.Suite_DeviceServicesView_CommandNameOpenDocument, AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId };
        }

        public IList<CommandButtonSettingsBase> AdditionalCommands { get; }

        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;

        public bool Enabled { get; private set; }

        public event EventHandler<AdditionalCommandsChangedEventArgs> AdditionalCommandsChanged;

        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set
            {
                if (value == _noDocsAvailable)
                {
                    return;
                }

                // The stored value is forced to false while ServerUnavailable is true, so both
                // messages never show together. The early return compares against the requested
                // value, so setting true again while the server is down still raises a change
                // notification.
                _noDocsAvailable = !ServerUnavailable && value;
                OnPropertyChanged(nameof(NoDocsAvailable));
            }
        }

        public bool ServerUnavailable
        {
            get => _serverUnavailable;
            set
            {
                if (value == _serverUnavailable)
                {
                    return;
                }

                _serverUnavailable = value;
                if (_serverUnavailable)
                {
                    // Once the server is unavailable, the "no documents available" message will not be displayed.
                    NoDocsAvailable = false;
                }
                OnPropertyChanged(nameof(ServerUnavailable));
            }
        }

        public bool IsSearching
        {
            get => _isSearching;
            private set
            {
                // Raises a change notification on every assignment, even when the value is
                // unchanged.
                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
            }
        }

        /// <summary>
        /// Returns at once if a load or a bulk download is already running. Otherwise it resets the
        /// list and the status flags, then waits for every request. For example, 2 part numbers and
        /// 3 document types start 6 concurrent GetDocumentInfosAsync calls.
        /// </summary>
        public async Task LoadDocumentsAsync()
        {
            lock (_loadListLock)
            {
                if (IsSearching || _isDownloadingAllDocs)
                {
                    return;
                }

                IsSearching = true;
            }
            try
            {
                ClearItems();
                NoDocsAvailable = false;
                ServerUnavailable = false;
                _docTypeCnt = _documentTypes.Count;

                // With no part numbers or no types, no tasks are created, WhenAll completes
                // immediately, and NoDocsAvailable stays true.
                if (_partNumbers.Count == 0 || _docTypeCnt == 0)
                {
                    NoDocsAvailable = true;
                }

                List<Task> groupItemInfoTasks = new List<Task>();
                foreach (var documentType in _documentTypes)
                {
                    groupItemInfoTasks.AddRange(_partNumbers.Select(number => GetDocumentInfosAsync(number, documentType)));
                }
                // Each task catches and logs its own exceptions, so one failed request does not
                // fault this await or stop the others.
                await Task.WhenAll(groupItemInfoTasks);
                // Through the setter, this stays false when any request marked the server
                // unavailable.
                NoDocsAvailable = Items.Count == 0;
                // When Items is empty, Enabled and the button keep whatever state they had before.
                if (Items.Count != 0)
                {
                    // DownloadAllDocumentsAsync skips items tagged "Local", so when every item has
                    // that tag there is nothing to fetch and the button is disabled.
                    if (Items.OfType<DocumentItemFunctionViewModel>().All(i => i.DocumentDownloadInfo.Tags.Contains("Local")))
                    {
                        SetEnabled(false);
                        AdditionalCommands[0].IsEnabled = false;
                        AdditionalCommandsChanged?.Invoke(this, new AdditionalCommandsChangedEventArgs(AdditionalCommands));
                    }
                    else
                    {
                        SetEnabled(true);
                        AdditionalCommands[0].IsEnabled = true;
                        AdditionalCommandsChanged?.Invoke(this, new AdditionalCommandsChangedEventArgs(AdditionalCommands));
                    }
                }
            }
            finally
            {
                // Cleared in finally so that an exception during a load does not block every later
                // load.
                IsSearching = false;
            }
        }

        /// <summary>
        /// Queries the server first. Any exception marks the server unavailable and falls back to
        /// the local lookup. Failures in the fallback or in processing are only logged, so the
        /// caller's WhenAll always completes normally.
        /// </summary>
        private async Task GetDocumentInfosAsync(string partNumber, Guid documentType)
        {
            try
            {
                ServiceResult<IList<DocumentInfo>> result;
                try
                {
                    result = await _infoHandler.GetDocumentInfosAsync(partNumber, documentType);
                }
                catch (Exception)
                {
                    ServerUnavailable = true;
                    result = await _infoHandler.GetDocumentInfosLocallyAsync(partNumber, documentType);
                }

                await GetDocumentInfosCompletedAsync(result);
            }
            catch (Exception e)
            {
                Log.Error($@"GetDocumentInfosAsync({partNumber}, {documentType}): {e.Message}");
            }
        }

        private async Task GetDocumentInfosCompletedAsync(ServiceResult<IList<DocumentInfo>> serviceResult)
        {
            // Calls itself again on the dispatcher; Unwrap makes the await wait for the whole
            // async body, not only for its scheduling.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                await _uiContext.Dispatcher.InvokeAsync(() => GetDocumentInfosCompletedAsync(serviceResult)).Task.Unwrap();
                return;
            }

            // A non-OK response is only logged, and only HostNotReachable sets ServerUnavailable.
            // Any Data present is still processed below.
            if (serviceResult.ResponseInfo.RequestStatus != HttpRequestStatusType.Complete || serviceResult.ResponseInfo.ResponseStatus != (int)HttpStatusCode.OK)
            {
                if (serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.HostNotReachable)
                {
                    ServerUnavailable = true;
                }
                Log.Info(() => $@"Problem while trying to gather documents, ResponseStatus: {serviceResult.ResponseInfo.ResponseStatus}");
            }
            // Logs the first configured part number, not necessarily the one that produced this
            // result.
            Log.Debug(() => $@"Initialize(): void - Got {serviceResult.Data?.Count} DocumentInfo records for partnumber {_partNumbers.FirstOrDefault()}.");
            if (serviceResult.Data != null)
            {
                var result = serviceResult.Data;
                // The result is disposed here, and Data is not read from it again afterwards.
                serviceResult.Dispose();


                // Maps the chosen document of each group to its remaining documents, bucketed by
                // language.
                var docInfoGroupedByLanguage =
                    new Dictionary<DocumentInfo, IDictionary<CultureInfo, IList<DocumentInfo>>>();

                IList<Guid> groupIds = new List<Guid>();
                // GroupBy yields keys in order of first appearance, so groups are handled in the
                // order the service returned them.
                foreach (var groupedInfos in result.GroupBy(info => info.GroupId))
                {
                    groupIds.Add(groupedInfos.Key);
                }

                foreach (var group in groupIds)
                {
                    var groupInfos = result.Where(info => info.GroupId.Equals(group)).ToList();
                    // Newest first, so the FirstOrDefault calls below pick the latest version that
                    // matches.
                    groupInfos.Sort((first, second) => second.DateTime.CompareTo(first.DateTime));
                    // Compares only the two-letter code, so a de-AT document matches a de-DE UI
                    // culture.
                    var lastVersion = groupInfos.FirstOrDefault(info =>
                        info.Language.TwoLetterISOLanguageName.Equals(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName));

                    var groupInfoWithDifferentLanguage = new Dictionary<CultureInfo, IList<DocumentInfo>>();
                    if (lastVersion == null)
                    {
                        // Fallback order is the newest exact en-US entry, then the newest entry in
                        // any English culture. For example, with a fr-FR UI culture and a group
                        // holding de-DE and en-GB versions, the en-GB version is chosen.
                        lastVersion =
                            groupInfos.FirstOrDefault(info => info.Language.Equals(new CultureInfo("en-US")))
                            ?? groupInfos.FirstOrDefault(info => info.Language.TwoLetterISOLanguageName.Equals("en"));
                        if (lastVersion == null)
                        {
                            Log.Error(
                                "The loaded documentInfos neither contain infos with language that equal current ui culture, nor with language that equal default culture");
                        }
                    }

                    // A group with neither a UI-language nor an English entry is logged and left
                    // out of the list entirely.
                    if (lastVersion != null)
                    {
                        // Everything except the chosen entry, including older versions in the same
                        // language, is bucketed by exact culture for the language list.
                        groupInfos.Remove(lastVersion);
                        foreach (var differentLanguageInfo in groupInfos)
                        {
                            if (groupInfoWithDifferentLanguage.ContainsKey(differentLanguageInfo.Language))
                            {
                                groupInfoWithDifferentLanguage[differentLanguageInfo.Language]
                                    .Add(differentLanguageInfo);
                            }
                            else
                            {
                                groupInfoWithDifferentLanguage.Add(differentLanguageInfo.Language,
                                    new List<DocumentInfo>() { differentLanguageInfo });
                            }
                        }

                        docInfoGroupedByLanguage.Add(lastVersion, groupInfoWithDifferentLanguage);
                    }
                }

                foreach (var entry in docInfoGroupedByLanguage)
                {
                    // One item per surviving group. This runs on the dispatcher, so concurrent
                    // requests never add to Items at the same moment.
                    Items.Add(new DocumentItemFunctionViewModel(_functionHost, this, entry.Key, entry.Value, _contentHandler, _systemInstances, _dialogService));
                }
            }
            else
            {
                // The result is disposed on both branches.
                serviceResult.Dispose();
            }
        }

        public bool HasDocumentType(Guid documentType)
        {
            return _documentTypes.Contains(documentType);
        }

        /// <summary>
        /// Downloads every item without the "Local" tag concurrently and reports the outcome as a
        /// warning dialog or a notification. It then re-enables the button and, when the view is
        /// active, reloads the list so the tags reflect the new local copies.
        /// </summary>
        private async Task DownloadAllDocumentsAsync()
        {
            lock (_loadListLock)
            {
                if (_isDownloadingAllDocs || IsSearching)
                    return;

                _isDownloadingAllDocs = true;
            }

            try
            {
                var toBeDownloadDocList = Items.OfType<DocumentItemFunctionViewModel>()
                    .Where(i => !i.DocumentDownloadInfo.Tags.Contains("Local"))
                    .ToList();

                // Returns without changing the button state; finally still clears the flag.
                if (toBeDownloadDocList.Count == 0)
                    return;

                // Select is lazy, so the workflows are created and started only when WhenAll
                // enumerates this sequence.
                var tasks = toBeDownloadDocList
                    .Select(item => new DocumentDownloadWorkflow(_contentHandler, item.DocumentDownloadInfo, true))
                    .Select(workflow => workflow.ExecuteAsync());
                bool isDocumentListError;
                try
                {
                    var result = await Task.WhenAll(tasks);
                    // Each workflow returns false on failure, and any single false counts as a
                    // list error.
                    isDocumentListError = result.Any(r => !r);
                    // Telemetry reports only the first item's type ID, together with the number of
                    // failed downloads.
                    TrackDownloadAllDocumentsEvent(toBeDownloadDocList.First().DocumentDownloadInfo.DocumentInfo.TypeId.ToString(), result.Count(c => !c));
                }
                catch
                {
                    // in case document download on cancellation throws exception
                    isDocumentListError = true;
                }

                if (isDocumentListError)
                {
                    // The dialog is not awaited, so the method continues to the reload while the
                    // dialog is still showing.
                    _dialogService.ShowMessageDialogAsync(
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_NotAllDocumentsCouldBeDownloaded,
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TitleDownloadFailed,
                        Zallevia.DialogService.DialogIcon.Warning,
                        Zallevia.DialogService.DialogButtons.Ok);
                }
                else
                {
                    _systemInstances.NotificationService.AddNotification(new SimpleNotification(
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DownloadComplete,
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AllDocumentsHaveBeenDownloaded));
                }

                SetEnabled(true);
                AdditionalCommands[0].ToolTip = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DownloadAll;
                AdditionalCommands[0].IsEnabled = true;
                AdditionalCommandsChanged?.Invoke(this, new AdditionalCommandsChangedEventArgs(AdditionalCommands));

                // Cleared before the reload because LoadDocumentsAsync returns immediately while
                // this flag is set. The finally block covers the early return and any exception.
                _isDownloadingAllDocs = false;
                if (IsActive)
                {
                    await LoadDocumentsAsync();
                }
            }
            finally
            {
                _isDownloadingAllDocs = false;
            }
        }

        /// <summary>
        /// Sends the lowercased type ID and adds the invariant type name only when
        /// KnownDocumentTypes recognises the ID.
        /// </summary>
        private void TrackDownloadAllDocumentsEvent(string typeId, int failedDownloads)
        {
            var customProperties = new Dictionary<string, string>
            {
                { TelemetryNames.TypeId, typeId.ToLower() }
            };
            if (KnownDocumentTypes.GetInvariantName(typeId) != null)
            {
                customProperties.Add(TelemetryNames.Type, KnownDocumentTypes.GetInvariantName(typeId));
            }

            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarDeviceDetailsDownloadAllDocuments,
                customProperties, new Dictionary<string, double>()
                {
                    { "FailedDownloads", failedDownloads },
                });
        }

        /// <summary>
        /// Raises the event so the host can update the additional command's enabled state.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            AdditionalCommandEnabledChanged?.Invoke(this, new EnabledChangedEventArgs(enabled));
        }
    }
}
