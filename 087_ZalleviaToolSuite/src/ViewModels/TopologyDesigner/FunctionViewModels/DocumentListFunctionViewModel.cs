/*
 * Lists the documents of one component, gathered for every pair of document type and part number,
 * and downloads in one run every listed document that is not yet local. LoadDocumentsAsync starts
 * one LoadDocumentInfosAsync call per pair, and each reply goes through
 * GetDocumentInfosCompletedAsync on the dispatcher. There it keeps one item per document group in
 * the preferred language and adds a DocumentItemFunctionViewModel. Two countdown fields detect the
 * final reply, which clears IsSearching and sets the selection and the download button state.
 * DownloadAllDocuments downloads items one after another, pairing each with CompletedHandler or
 * ErrorHandler through an AutoResetEvent, while a lock and two busy flags keep loading and
 * downloading from running at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Contracts;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Utils;
using Zallevia.ToolSuite.Core.ViewModel;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Device.Contract;
using Zallevia.ToolSuite.SDK.Threading;

#pragma warning disable 4014

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
    public class DocumentListFunctionViewModel : IListItemFunctionViewModel, IFunctionViewModel, INotifyPropertyChanged,
        IOverrideFunctionHostDefaultButton, IHaveAdditionalCommand
    {
        /// <summary>
        /// One log shared by all instances, tagged with a fixed category string.
        /// </summary>
        private static readonly Core.Log Log = new Core.Log("DocumentListViewModel");

        private readonly IFunctionHost _functionHost;
        private IInfoApiHandler _infoHandler;
        private IContentHandler _contentHandler;
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Every entry is crossed with every entry of _partNumbers, so one load makes as many info
        /// requests as the product of both counts.
        /// </summary>
        private readonly IList<Guid> _documentTypes;
        private readonly List<string> _partNumbers;

        /// <summary>
        /// The same instance is always returned by GetDefaultButtonSettings, so the host's default
        /// button for this view has no command and stays disabled with the open-document title.
        /// </summary>
        private readonly DefaultButtonSettings _defaultButtonSettings = new DefaultButtonSettings
        {
            Command = null,
            IsEnabled = false,
            Title = Resources.Suite_DocumentOpenDocument
        };

        private bool _isSelected;
        private bool _isSearching;
        private bool _setFocusToList;
        /// <summary>
        /// Replies still expected in the current round of part numbers; it is reset to
        /// _partNumbers.Count each time it reaches zero while document types remain.
        /// </summary>
        private int _partnumberInfoCnt;
        /// <summary>
        /// Rounds left; a load is finished when this reaches zero. With 2 types and 3 part numbers,
        /// 6 requests run: after any 3 replies this drops from 2 to 1, and after 3 more it drops to
        /// 0. It counts replies overall, not per type.
        /// </summary>
        private int _docTypeCnt;
        /// <summary>
        /// Items in the current download-all run whose download returned no data or threw.
        /// </summary>
        private int _failedDocDownloadCnt;
        /// <summary>
        /// Downloads still outstanding in the current download-all run; whichever handler brings it
        /// to zero ends the run.
        /// </summary>
        private int _docDownloadCnt;
        /// <summary>
        /// While set, LoadDocumentsAsync returns at once, and a second download-all is refused.
        /// </summary>
        private bool _isDownloadingAllDocs;
        private int _failedPartNrInfoCnt;
        /// <summary>
        /// Set by CompletedHandler or ErrorHandler after each item; DownloadAllDocuments waits on
        /// it before moving to the next item. It starts unsignalled.
        /// </summary>
        private readonly AutoResetEvent _downloadAllAutoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Guards the check-then-set of IsSearching and _isDownloadingAllDocs so a load and a
        /// download-all cannot both start.
        /// </summary>
        private readonly object _loadListLock = new object();
        private readonly List<string> _downloadErrorTexts = new List<string>();

        public DocumentListFunctionViewModel(IFunctionHost host,
                                             IFunctionViewModel previousFunctionViewModel,
                                             SystemInstances systemInstances,
                                             SuiteComponent component,
                                             List<string> partnumbers,
                                             IList<Guid> documentTypes,
                                             string title,
                                             string automationId)
        {
            AutomationId = automationId;
            _systemInstances = systemInstances;
            _documentTypes = documentTypes;
            _partNumbers = partnumbers;
            PreviousFunctionViewModel = previousFunctionViewModel;
            _functionHost = host;

            Component = component;
            // Both handlers come from the shared SystemInstances; the content handler is handed on
            // to every document item created later.
            _infoHandler = _systemInstances.Create<IInfoApiHandler>();
            _contentHandler = _systemInstances.Create<IContentHandler>();

            Documents = new ObservableCollection<IListItemFunctionViewModel>();
            Title = title;
            NoDocsAvailable = false;
            ServerUnavailable = false;
            ActivateCommand = new RelayCommand(ActivateAction);
            ActivateSelectedItemCommand = new RelayCommand(ActivateSelectedItemAction);
            AdditionalCommand = new RelayCommand(DownloadAllDocuments);
            ToolTip = Core.Properties.Resources.SuiteCore_DownloadAll;
            // The download-all command starts disabled; only a finished load that finds a document
            // without the Local flag turns it on.
            Enabled = false;
        }

        /// <summary>
        /// Opens the highlighted item through its own ActivateCommand and clears the selection, so
        /// the next activation or finished load picks Documents[0] again.
        /// </summary>
        private void ActivateSelectedItemAction(object o)
        {
            if (SelectedDocument != null)
            {
                SelectedDocument.ActivateCommand.Execute(null);
                SelectedDocument = null;
            }
        }

        /// <summary>
        /// Enabled raises no PropertyChanged, so the host learns of the change only through
        /// AdditionalCommandEnabledChanged.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            AdditionalCommandEnabledChanged?.Invoke(this, new EnabledChangedEventArgs(enabled));
        }

        /// <summary>
        /// Makes this list the host's content, then requests focus for the list.
        /// </summary>
        private void ActivateAction(object o)
        {
            _functionHost.SetContent(this);
            SetFocus();
        }

        public string AutomationId { get; }
        public ICommand ActivateSelectedItemCommand { get; }
        public ICommand ActivateCommand { get; }

        /// <summary>
        /// The awaited delay hands control back to the caller first, so the focus request is raised
        /// after the caller, for example ActivateAction, has finished.
        /// </summary>
        public async void SetFocus()
        {
            await Task.Delay(1);
            SetFocusToList = true;
        }

        /// <summary>
        /// A one-shot signal. Setting true raises PropertyChanged with true, then the setter calls
        /// itself with false and raises it again, leaving the stored value false. Setting false
        /// raises once and does not recurse.
        /// </summary>
        public bool SetFocusToList
        {
            get => _setFocusToList;
            set
            {
                _setFocusToList = value;
                // Invoke is synchronous, so the view sees the true value before the reset below
                // runs.
                _systemInstances.Dispatcher.Invoke(() => OnPropertyChanged());
                //set it back to false for next functionhost
                if (_setFocusToList) SetFocusToList = false;
            }
        }

        public SuiteComponent Component { get; set; }
        public ObservableCollection<IListItemFunctionViewModel> Documents { get; }

        /// <summary>
        /// ActivateSelectedItemAction sets it to null. When it is null, IsActive and the final load
        /// reply fill it with the first document.
        /// </summary>
        public IListItemFunctionViewModel SelectedDocument
        {
            get => _selectedDocument;
            set
            {
                _selectedDocument = value;
                OnPropertyChanged();
            }
        }

        public string Title { get; }

        /// <summary>
        /// Becoming active starts a load through WaitEx and then selects Documents[0] if nothing is
        /// selected and the list has items. Becoming inactive only stores the flag.
        /// </summary>
        public bool IsActive
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                if (_isSelected)
                {
                    // No new load starts while a search or a download-all is already running.
                    LoadDocumentsAsync().WaitEx();
                }

                // Only items already in the list can be chosen here; if replies are still
                // arriving, the final reply in GetDocumentInfosCompletedAsync makes the same
                // choice.
                if (_isSelected && SelectedDocument == null && Documents != null && Documents.Count > 0)
                {
                    SelectedDocument = Documents[0];
                }

                OnPropertyChanged();
            }
        }

        private bool _noDocsAvailable;
        /// <summary>
        /// Set when a load ends with an empty list and not every request threw; reset at the start
        /// of each load.
        /// </summary>
        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set
            {
                if (value == _noDocsAvailable)
                {
                    return;
                }
    
                _noDocsAvailable = value;
                OnPropertyChanged();
            }
        }

        private bool _serverUnavailable;
        /// <summary>
        /// Set when an info reply reports UnableToConnect, which every reply from the local
        /// fallback in LoadDocumentInfosAsync does.
        /// </summary>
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
                OnPropertyChanged();
            }
        }

        private IListItemFunctionViewModel _selectedDocument;

        /// <summary>
        /// Starts one info request per document type and part number and returns a task that
        /// completes when all have finished. The results are not returned; the reply handler adds
        /// them to Documents. While a search or a download-all runs, it returns a completed task
        /// and does nothing.
        /// </summary>
        public Task LoadDocumentsAsync()
        {
            // The check and the set share one lock, so two callers cannot both start a load.
            lock (_loadListLock)
            {
                if (IsSearching || _isDownloadingAllDocs)
                {
                    return Task.CompletedTask;
                }

                IsSearching = true;
            }

            // Documents is bound to the view, so it is cleared on the application dispatcher when
            // the caller runs on another thread.
            if (!Application.Current.CheckAccess()) Application.Current.Dispatcher?.Invoke(() => Documents.Clear());
            else Documents.Clear();

            NoDocsAvailable = false;
            ServerUnavailable = false;

            // The countdowns are armed before any request starts, so no reply can decrement a
            // stale count.
            _docTypeCnt = _documentTypes.Count;
            _partnumberInfoCnt = _partNumbers.Count;
            _failedPartNrInfoCnt = 0;

            // With no types or no part numbers no request is made and no reply would clear
            // IsSearching, so it is cleared here; WhenAll over the empty list completes at once.
            if (_partnumberInfoCnt == 0 || _docTypeCnt == 0)
            {
                IsSearching = false;
            }

            var tasks = new List<Task>();
            foreach (var documentType in _documentTypes)
            {
                // AddRange enumerates the Select, so every request is started here, before WhenAll
                // is reached.
                tasks.AddRange(_partNumbers.Select(number => LoadDocumentInfosAsync(documentType, number)));
            }

            return Task.WhenAll(tasks);
        }

        /// <summary>
        /// Counts one failed download in a download-all run. If it was the last one outstanding, it
        /// shows the summary warning, restores the button and tooltip, ends the run and reloads the
        /// list when active. It signals the event in every case so the loop moves on.
        /// </summary>
        private void ErrorHandler()
        {
            _docDownloadCnt--;
            _failedDocDownloadCnt++;

            if (_docDownloadCnt == 0)
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_NotAllDocumentsCouldBeDownloaded,
                    Resources.Suite_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);

                SetEnabled(true);
                ToolTip = Core.Properties.Resources.SuiteCore_DownloadAll;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(ToolTip));
                IsSearching = false;
                _isDownloadingAllDocs = false;

                // Reloading rebuilds Documents from fresh info replies and recomputes whether the
                // download button stays enabled.
                if (IsActive) LoadDocumentsAsync().WaitEx();
            }
            _downloadAllAutoResetEvent.Set();
        }

        /// <summary>
        /// Downloads, one at a time, every listed document whose location lacks the Local flag. It
        /// is async void, so the caller is not told of the outcome; each item's errors are caught
        /// inside the loop.
        /// </summary>
        private async void DownloadAllDocuments(object obj)
        {
            lock (_loadListLock)
            {
                if (_isDownloadingAllDocs || IsSearching)
                {
                    return;
                }

                _isDownloadingAllDocs = true;
            }

            // With nothing listed, it releases the flag and stops without touching the button.
            if (!Documents.OfType<DocumentItemFunctionViewModel>().Any())
            {
                _isDownloadingAllDocs = false;
                return;
            }

            // An item is kept when its location flags do not include Local; an item with Local
            // set, alone or with other flags, is skipped.
            var docInfoList = Documents.OfType<DocumentItemFunctionViewModel>().Where(i =>
                (i.DocumentInfo.DocumentInfoLocation & ItemLocationType.Local) != ItemLocationType.Local).ToList();

            _failedDocDownloadCnt = 0;
            _docDownloadCnt = docInfoList.Count;
            
            // If every item is already local the count stays 0, so the button and tooltip are left
            // untouched and the busy flag is released here, as no handler will reach zero.
            if (_docDownloadCnt != 0)
            {
                SetEnabled(false);
                ToolTip = Core.Properties.Resources.SuiteCore_AllDocumentsDownloadingInProgress;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(ToolTip));
            }
            else
            {
                _isDownloadingAllDocs = false;
            }

            foreach (var item in docInfoList)
            {
                try
                {
                    try
                    {
                        // CompletedHandler counts this result on the dispatcher through a
                        // synchronous Invoke before the result is disposed.
                        using (var serviceResult = await item.DownloadFile())
                        {
                            CompletedHandler(obj, serviceResult);
                        }

                        // Adds the Local flag and keeps the others, so a later download-all skips
                        // this item.
                        item.DocumentInfo.DocumentInfoLocation = ItemLocationType.Local | item.DocumentInfo.DocumentInfoLocation;
                        item.IsDownloading = false;
                    }
                    catch (AggregateException ex)
                    {
                        // An AggregateException reports only its first inner message, and the
                        // catch below reports any other exception's own message. Both count one
                        // failure through ErrorHandler before the dialog is awaited.
                        ErrorHandler();

                        item.IsDownloading = false;
                        await _systemInstances.DialogService.ShowMessageDialogAsync(ex.InnerExceptions[0].Message,
                            Resources.Suite_TitleDownloadFailed, DialogIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler();

                        item.IsDownloading = false;
                        await _systemInstances.DialogService.ShowMessageDialogAsync(ex.Message,
                            Resources.Suite_TitleDownloadFailed, DialogIcon.Warning);
                    }
                }
                finally
                {
                    // Waits off the UI thread for the handler's signal, for at most 72000 ms
                    // because WaitOne takes milliseconds. The handler has already called Set, and
                    // an AutoResetEvent stays signalled until one wait consumes it, so this
                    // normally returns at once and leaves the event reset for the next item.
                    await Task.Run(() => _downloadAllAutoResetEvent.WaitOne(72000));
                }
            }
        }

        /// <summary>
        /// Counts one finished download, as a failure when the result or its Data is null. It runs
        /// on the dispatcher and calls itself through the synchronous Invoke when called from
        /// another thread.
        /// </summary>
        private void CompletedHandler(object o,
                                      ServiceResult<BufferedFileStream> serviceResult)
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.Invoke(() => CompletedHandler(o, serviceResult));
                return;
            }

            if (serviceResult?.Data != null)
            {
                _docDownloadCnt--;
            }
            else
            {
                _docDownloadCnt--;
                _failedDocDownloadCnt++;
            }

            // The last outstanding download ends the run: it restores the button and tooltip,
            // posts a notification that names the component, and reloads the list when active.
            if (_docDownloadCnt == 0)
            {
                SetEnabled(true);
                ToolTip = Core.Properties.Resources.SuiteCore_DownloadAll;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(ToolTip));

                _isDownloadingAllDocs = false;
                _systemInstances.NotificationService.AddNotification(new SimpleNotification("Download Complete", "All documents have been downloaded for device " + Component?.Name));
                if (IsActive)
                {
                    LoadDocumentsAsync().WaitEx();
                }
            }

            // For example, with three items where one returns null Data, the count goes 3, 2, 1, 0
            // with one failure, so the run ends with both the notification and this warning.
            if (_docDownloadCnt == 0 && _failedDocDownloadCnt != 0)
            {
                //Show Dialog, when there are Downloads that failed. ErrorHandler shows a dialog, too, but has to be called multiple times.
                _systemInstances.DialogService.ShowMessageDialogAsync(
                    Core.Properties.Resources.SuiteCore_NotAllDocumentsCouldBeDownloaded, Resources.Suite_TitleDownloadFailed,
                    DialogIcon.Warning, DialogButtons.Ok);
            }

            // Tells the download loop that this item is handled, whether or not the run ended.
            _downloadAllAutoResetEvent.Set();
        }

        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public bool IsSearching
        {
            get => _isSearching;
            private set
            {
                _isSearching = value;
                OnPropertyChanged();
            }
        }

        public IFunctionViewModel PreviousFunctionViewModel { get; }

        /// <summary>
        /// Drops the handler references and destroys each listed item; the Documents collection
        /// itself keeps its items.
        /// </summary>
        public void Destroy()
        {
            _infoHandler = null;
            _contentHandler = null;
            if (Documents != null)
                foreach (var doc in Documents)
                {
                    doc.Destroy();
                }
        }

        /// <summary>
        /// Runs on the dispatcher thread because it mutates Documents and the counters. When called
        /// off-thread it re-enters itself through InvokeAsync and returns. The awaited InvokeAsync
        /// completes once the inner call has returned its Task, and that Task is awaited as well.
        /// </summary>
        private async Task GetDocumentInfosCompletedAsync(object o, ServiceResult<IList<DocumentInfo>> serviceResult)
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                await await _systemInstances.Dispatcher.InvokeAsync(() => GetDocumentInfosCompletedAsync(o, serviceResult));
                return;
            }
            // A failed request is only logged here, and it marks ServerUnavailable on
            // UnableToConnect. Any Data it carries is still shown below, as with the local
            // fallback.
            if (serviceResult.ResponseInfo.RequestStatus != HttpRequestStatusType.Succeeded || serviceResult.ResponseInfo.ResponseStatus != 200)
            {
                if (serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.UnableToConnect)
                    ServerUnavailable = true;
                Log.Info(() => 
                    $"Problem while trying to gather documents, ResponseStatus: {serviceResult.ResponseInfo.ResponseStatus}");
            }

            Log.Info(() => $"Initialize(): void - Got {serviceResult.Data?.Count} DocumentInfo records.");
            if (serviceResult.Data != null)
            {
                var originalBuffer = serviceResult.Data;
                // The result is disposed as soon as its Data has been taken; only originalBuffer
                // is used from here on.
                serviceResult.Dispose();
                IDictionary<DocumentInfo, IDictionary<CultureInfo, IList<DocumentInfo>>> globalItems
                    = new Dictionary<DocumentInfo, IDictionary<CultureInfo, IList<DocumentInfo>>>();

                IList<Guid> groupIdList = new List<Guid>();

                // Collects each distinct GroupId once; each group yields at most one list item.
                foreach (var group in originalBuffer.GroupBy(info => info.GroupId))
                {
                    groupIdList.Add(group.Key);
                }

                foreach (var group in groupIdList)
                {
                    var documentLanguageBuffer =
                        originalBuffer.Where(info => info.GroupId.Equals(group)).ToList();
                    // Sorts newest first, so each FirstOrDefault below picks the latest entry of
                    // its language.
                    documentLanguageBuffer.Sort((first, second) => DateTime.Compare(second.DateTime, first.DateTime));
                    var primaryItem =
                        documentLanguageBuffer.FirstOrDefault(info =>
                            info.Language.Equals(CultureInfo.CurrentUICulture));
                    IDictionary<CultureInfo, IList<DocumentInfo>> additionalItems =
                        new Dictionary<CultureInfo, IList<DocumentInfo>>();

                    // Falls back to en-US, then to any English, when nothing matches the current UI culture.
                    if (primaryItem == null)
                    {
                        primaryItem =
                            documentLanguageBuffer.FirstOrDefault(info =>
                                info.Language.Equals(new CultureInfo("en-US")))
                            ?? documentLanguageBuffer.FirstOrDefault(info => info.Language.TwoLetterISOLanguageName.Equals("en"));
                        if (primaryItem == null)
                        {
                            Log.Error("The loaded documentInfos neither contain infos with language that equal current ui culture, nor with language that equal default culture");
                        }
                    }

                    if (primaryItem != null)
                    {
                        // The rest of the group, other languages and older versions of the primary
                        // language alike, is filed by language. Example: a group with two de-DE
                        // entries and one en-US entry under a de-DE UI culture gets the newer
                        // de-DE entry as primary and the additional items {de-DE: [older], en-US:
                        // [one]}.
                        documentLanguageBuffer.Remove(primaryItem);
                        foreach (var info in documentLanguageBuffer)
                        {
                            if (additionalItems.ContainsKey(info.Language))
                            {
                                additionalItems[info.Language].Add(info);
                            }
                            else
                            {
                                additionalItems.Add(info.Language, new List<DocumentInfo> { info });
                            }
                        }

                        globalItems.Add(primaryItem, additionalItems);
                    }
                    else
                    {
                        // A group with neither culture is skipped, so the other groups are still
                        // shown.
                        continue;
                    }
                }

                //adding items
                foreach (var pair in globalItems)
                {
                    // Each item gets this view as its parent, plus the primary info with its
                    // alternatives by language.
                    Documents.Add(new DocumentItemFunctionViewModel(_functionHost, this, pair.Key, pair.Value,
                        _contentHandler, _systemInstances));
                }
            }
            else
            {
                serviceResult.Dispose();
            }


            // Every reply counts down, failed or not; _docTypeCnt describes the two-level
            // countdown.
            _partnumberInfoCnt--;

            if (_partnumberInfoCnt == 0)
            {
                _docTypeCnt--;
                if (_docTypeCnt == 0)
                {
                    // Example: with 3 part numbers and 1 type, if 1 request threw and the others
                    // returned nothing, then 1 < 3 and the list is empty, so NoDocsAvailable is
                    // set; if all 3 threw, it stays false. The failure count covers all types but
                    // is compared with the part-number count.
                    if (_failedPartNrInfoCnt < _partNumbers.Count && Documents.Count == 0)
                    {
                        NoDocsAvailable = true;
                    }

                    if (Documents.Count != 0)
                    {
                        if (SelectedDocument == null && Documents.Count > 0)
                        {
                            SelectedDocument = Documents[0];
                            SetFocus();
                        }

                        // The download-all button is enabled only when at least one item still
                        // lacks the Local flag.
                        if (Documents.OfType<DocumentItemFunctionViewModel>().All(i =>
                            (i.DocumentInfo.DocumentInfoLocation & ItemLocationType.Local) == ItemLocationType.Local))
                        {
                            SetEnabled(false);
                        }
                        else
                        {
                            SetEnabled(true);
                        }
                    }

                    _downloadErrorTexts.Clear();
                    IsSearching = false;

                }
                else
                {
                    // Starts the next round of part-number replies.
                    _partnumberInfoCnt = _partNumbers.Count;
                }
            }
        }

        /// <summary>
        /// Fetches infos for one type and part number. If the online call throws, the local store
        /// is asked instead and the result is marked UnableToConnect. If the fallback or the reply
        /// handler throws, the outer catch counts a failure and runs the end-of-load steps, without
        /// setting the button state.
        /// </summary>
        private async Task LoadDocumentInfosAsync(Guid documentType, string partNumber)
        {
            try
            {
                ServiceResult<IList<DocumentInfo>> result;
                try
                {
                    result = await _infoHandler.GetDocumentInfosAsync(partNumber,
                     documentType);
                }
                catch (Exception)
                {
                    result = await _infoHandler.GetDocumentInfosLocallyAsync(partNumber, documentType);
                    result.ResponseInfo.RequestStatus = HttpRequestStatusType.UnableToConnect;
                }
                
                
                await GetDocumentInfosCompletedAsync(this, result);
            }
            catch(Exception)
            {
                // Mirrors the countdown in GetDocumentInfosCompletedAsync, so a failed request
                // still lets the load finish and clears IsSearching.
                _partnumberInfoCnt--;
                _failedPartNrInfoCnt++;

                if (_partnumberInfoCnt == 0)
                {
                    _docTypeCnt--;
                    if (_docTypeCnt == 0)
                    {
                        if (_failedPartNrInfoCnt < _partNumbers.Count && Documents.Count == 0)
                        {
                            NoDocsAvailable = true;
                        }

                        if (Documents.Count != 0 && SelectedDocument == null && Documents.Count > 0)
                        {
                            SelectedDocument = Documents[0];
                        }

                        _downloadErrorTexts.Clear();
                        IsSearching = false;
                    }
                    else
                    {
                        _partnumberInfoCnt = _partNumbers.Count;
                    }
                }
            }
            
        }

        /// <summary>
        /// Maps a status to a message: 408 and the other 4xx codes, and 503 and the other 5xx
        /// codes, each have their own text, 901 reports a file mismatch, and any other value yields
        /// an empty string.
        /// </summary>
        private string GetResponseText(int responseStatus)
        {
            switch (responseStatus)
            {
                case int n when n >= 400 && n <= 499:
                    switch (n)
                    {
                        case 408:
                            return Resources.Suite_ServerTimeout;
                        default:
                            return Resources.Suite_NoDownloadDocs;
                    }
                case int n when n >= 500 && n <= 599:
                    switch (n)
                    {
                        case 503:
                            return Resources.Suite_ServerUnavailable;
                        default:
                            return Resources.Suite_ServerError;
                    }
                case 901:
                    return Resources.Suite_FileMismatch;
                default:
                    return string.Empty;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name of the calling property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public DefaultButtonSettings GetDefaultButtonSettings()
        {
            return _defaultButtonSettings;
        }

        /// <summary>
        /// Runs DownloadAllDocuments. The host reads Enabled and ToolTip and learns of their
        /// changes through the two events below.
        /// </summary>
        public ICommand AdditionalCommand { get; }
        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;
        public event EventHandler<ToolTipChangedEventArgs> AdditionalCommandToolTipChanged;
        public string ToolTip { get; private set; }
        public bool Enabled { get; private set; }
    }
}
