/*
 * Loads the documents available for a device's part number, with one info request per configured
 * document type, and lists them as DocumentDownloadViewModel entries behind a sorted filtered
 * view. InitializeAsync clears Items, sets IsSearching and starts one task per type. Each result
 * passes through GetDocumentInfosCompletedAsync on the UI dispatcher, which groups the infos by
 * GroupId, adds one entry per group and counts _docTypeCnt down. At zero it ends the search and
 * enables or disables the download-all command. DownloadAllDocuments downloads the entries one at
 * a time, and CompletedHandler or ErrorHandler count _docDownloadCnt down and signal an
 * AutoResetEvent that releases the next iteration. _loadListLock keeps a download-all from
 * starting during a load or another download-all, and keeps a second load from starting during a
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.CustomControls.Services.Theme.Implementation;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Collections;
using Log = Zallevia.ToolSuite.Core.Log;
using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Exposes a download-all command through IHaveAdditionalCommand; its Enabled and ToolTip
    /// values reach listeners only through the two Changed events raised below.
    /// </summary>
    public class DocumentListViewModel : IFunctionViewModel, INotifyPropertyChanged, IHaveAdditionalCommand
    {
        #region fields

        /// <summary>
        /// Static, so every instance writes to the same logger.
        /// </summary>
        private static readonly Log _log = new Log("DocumentListViewModel");
        /// <summary>
        /// Receives the selected item in ShowDetail and is handed to every
        /// DocumentDownloadViewModel this class creates.
        /// </summary>
        protected readonly IBreadCrumbViewModel Parent;

        private bool _isVisible;
        /// <summary>
        /// Holds a value only while the SelectedItem setter runs; the setter clears it again after
        /// navigating.
        /// </summary>
        private IFunctionViewModel _selectedItem;

        /// <summary>
        /// Its source, comparer and sort option are set in the constructor, so it follows Items
        /// without further wiring.
        /// </summary>
        private CollectionView<IFunctionViewModel> _filteredItems = new CollectionView<IFunctionViewModel>();
        protected IInfoApiHandler InfoApiHandler;
        protected IContentHandler ContentHandler;
        protected IDevice ActualDevice;
        protected DialogService.IDialogService DialogService;

        /// <summary>
        /// Makes the check-and-set of IsSearching and IsDownloadingAllDocs atomic when
        /// InitializeAsync or DownloadAllDocuments is entered.
        /// </summary>
        private readonly object _loadListLock = new object();

        private readonly IList<Guid> _documentTypes;
        private bool _isSearching;
        private bool _noDocsAvailable;
        /// <summary>
        /// Counts down the document-type requests still pending in the current load; it is reset in
        /// InitializeAsync, and reaching zero ends the search.
        /// </summary>
        private int _docTypeCnt; // Documenttypecount used for the load of the different documenttypes

        /// <summary>
        /// Failures in the current download-all; when non-zero at the end, CompletedHandler shows a
        /// summary dialog.
        /// </summary>
        private int _failedDocDownloadCnt;
        /// <summary>
        /// Downloads still outstanding in the current download-all; each handler call decrements
        /// it, and zero triggers the wrap-up.
        /// </summary>
        private int _docDownloadCnt;

        /// <summary>
        /// Created unsignalled; each handler call sets it once, and the loop in
        /// DownloadAllDocuments consumes that signal before moving to the next document.
        /// </summary>
        private AutoResetEvent _downloadAllAutoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set inside _loadListLock, but cleared by the handlers outside it.
        /// </summary>
        private bool IsDownloadingAllDocs;
        /// <summary>
        /// Captured at construction, so Application.Current must be non-null when an instance is
        /// created.
        /// </summary>
        private readonly Dispatcher _dispatcher = Application.Current.Dispatcher;
        private readonly SuiteNotificationService _notificationService;
        private bool _isServerReachable;

        #endregion
        #region constructors

        /// <summary>
        /// Throws ArgumentNullException for every dependency except title, automationId and
        /// notificationService, which are stored as given; the command starts disabled until a load
        /// finds a document that still needs downloading.
        /// </summary>
        public DocumentListViewModel(IBreadCrumbViewModel parent, string title, IInfoApiHandler infoApiHandler,
            IContentHandler contentHandler, IDevice actualDevice, DialogService.IDialogService dialogService, IJobStore jobstore, SuiteNotificationService notificationService,
            IList<Guid> documentTypes, string automationId)
        {
            _log.Debug(
                $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Entered constructor.");

            #region contract

            if (parent == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(parent)}.");
                throw new ArgumentNullException(nameof(parent));
            }

            if (infoApiHandler == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(infoApiHandler)}.");
                throw new ArgumentNullException(nameof(infoApiHandler));
            }

            if (contentHandler == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(contentHandler)}.");
                throw new ArgumentNullException(nameof(contentHandler));
            }


            if (actualDevice == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(actualDevice)}.");
                throw new ArgumentNullException(nameof(actualDevice));
            }

            if (dialogService == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(dialogService)}.");
                throw new ArgumentNullException(nameof(dialogService));
            }

            if (jobstore == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(jobstore)}.");
                throw new ArgumentNullException(nameof(jobstore));
            }

            if (documentTypes == null)
            {
                _log.Fatal(
                    () =>
                        $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: {nameof(documentTypes)}.");
                throw new ArgumentNullException(nameof(documentTypes));
            }

            #endregion

            _documentTypes = documentTypes;
            AutomationId = automationId;
            Title = title;
            JobStore = jobstore;
            DialogService = dialogService;
            InfoApiHandler = infoApiHandler;
            ContentHandler = contentHandler;
            Parent = parent;
            ActualDevice = actualDevice;

            _notificationService = notificationService;

            Items = new ObservableCollection<IFunctionViewModel>();
            // Closing only hides the list; Items and any running load stay untouched.
            CloseCommand = new RelayCommand(o =>
            {
                IsVisible = false;
            });
            // The same command object is reused for every download-all; only its Enabled state and
            // tooltip change.
            AdditionalCommand = new RelayCommand(DownloadAllDocuments);

            ToolTip = CoreResources.SuiteCore_DownloadAll;
            Enabled = false;

            // DocumentInfoComparer orders entries by Date, and the Descending option is applied on
            // top of it.
            _filteredItems.SourceCollection = Items;
            _filteredItems.Comparer = new DocumentInfoComparer();
            _filteredItems.SortOption = SortOption.Descending;

            _log.Debug(
                $"{nameof(DocumentListViewModel)}(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Leaving constructor.");
        }

        #endregion
        #region properties

        public virtual event PropertyChangedEventHandler PropertyChanged;
        public ICommand AdditionalCommand { get; }
        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;
        public event EventHandler<ToolTipChangedEventArgs> AdditionalCommandToolTipChanged;
        public string ToolTip { get; private set; }
        public bool Enabled { get; private set; }

        /// <summary>
        /// Returns the Value of the first AdditionalInformation entry whose Key equals "Partnumber"
        /// (case-sensitive); InitializeAsync treats a null or blank result as no part number and
        /// starts no request.
        /// </summary>
        public string Partnumber
        {
            get
            {
                return ActualDevice.AdditionalInformation.FirstOrDefault(o => o.Key == "Partnumber").Value;
            }
        }

        public string AutomationId { get; }

        public CollectionView<IFunctionViewModel> FilteredItems
        {
            get
            {
                return _filteredItems;
            }
        }

        public ObservableCollection<IFunctionViewModel> Items { get; }
        public virtual string Title { get; }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (value == _isVisible)
                    return;
                _isVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// After raising the change and navigating through ShowDetail, the field is set back to
        /// null without a notification, so picking the same item again passes the Equals check and
        /// navigates again.
        /// </summary>
        public virtual IFunctionViewModel SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (Equals(value, _selectedItem))
                    return;
                _selectedItem = value;
                OnPropertyChanged();
                ShowDetail();
                _selectedItem = null;
            }
        }

        public ICommand CloseCommand { get; set; }

        public string ListErrorMessage { get; set; }

        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                if (value == _isSearching)
                    return;
                _isSearching = value;
                OnPropertyChanged();
            }
        }

        public bool NoDocsAvailable
        {
            get
            {
                return _noDocsAvailable;
            }
            set
            {
                if (value == _noDocsAvailable)
                    return;
                _noDocsAvailable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// InitializeAsync sets this to true at the start of each load;
        /// GetDocumentInfosCompletedAsync sets it to false on a ConnectionFailure.
        /// </summary>
        public bool IsServerReachable
        {
            get
            {
                return _isServerReachable;
            }
            set
            {
                if (value == _isServerReachable)
                {
                    return;
                }
                _isServerReachable = value;
                OnPropertyChanged();
            }
        }

        #endregion
        #region methods

        /// <summary>
        /// Downloads every listed document that is not local, one after another. For example, with
        /// 3 such documents _docDownloadCnt starts at 3, and each handler call lowers it until the
        /// call that reaches 0 restores the command and reloads the list. The method is async void,
        /// so the command invocation returns at the first await.
        /// </summary>
        private async void DownloadAllDocuments(object obj)
        {
            lock (_loadListLock)
            {
                if (IsDownloadingAllDocs || IsSearching)
                {
                    return;
                }
                IsDownloadingAllDocs = true;
            }
            // With an empty list the flag is reset here; otherwise it is reset when nothing needs
            // downloading or when the remaining count reaches zero in CompletedHandler or ErrorHandler.
            if (!Items.Any())
            {
                IsDownloadingAllDocs = false;
                return;
            }

            // Keeps a document when its DocumentLocation, masked to the lowest bit, differs from
            // the integer value of DocumentLocation.Local; the same bit test decides the command's
            // Enabled state after a load.
            IList<DocumentDownloadViewModel> docs = Items
                .OfType<DocumentDownloadViewModel>()
                .Where(i => (int)DocumentLocation.Local != ((int)i.DocumentLocation & 1))
                .ToList();

            // Counters are reset before the loop so that leftovers from an earlier run cannot
            // reach zero early.
            _failedDocDownloadCnt = 0;
            _docDownloadCnt = docs.Count;
            if (_docDownloadCnt != 0)
            {
                // Disables the command and swaps the tooltip for the whole run; listeners learn of
                // both only through the raised events.
                SetEnabled(false);
                ToolTip = CoreResources.SuiteCore_AllDocumentsDownloadingInProgress;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(ToolTip));
            }
            else
            {
                // With no document to download, the loop body never runs and the command keeps its
                // current state.
                IsDownloadingAllDocs = false;
            }

            foreach (DocumentDownloadViewModel doc in docs)
            {
                ServiceResult<BufferedFileStream> serviceResult = null;
                try
                {
                    // CompletedHandler also runs when the result carries no data; that case is
                    // counted there as a failed download.
                    serviceResult = await doc.DownloadFile();
                    CompletedHandler(obj, serviceResult);
                }
                catch (AggregateException ag)
                {
                    ErrorHandler();
                    await DialogService.ShowMessageDialogAsync(
                        ag.InnerExceptions[0].Message,
                        Resources.Suite_DeviceServices_TitleDownloadFailed,
                        Zallevia.DialogService.DialogIcon.Error, DialogButtons.Ok);
                }
                catch (Exception e)
                {
                    ErrorHandler();
                    await DialogService.ShowMessageDialogAsync(
                        e.Message,
                        Resources.Suite_DeviceServices_TitleDownloadFailed,
                        Zallevia.DialogService.DialogIcon.Error, DialogButtons.Ok);
                }
                finally
                {
                    // Disposes the result only after the handler has used it. The wait then runs
                    // on a pool thread so the UI thread stays free; because a handler has already
                    // set the event, the wait normally returns at once, and otherwise it gives up
                    // after 72000 ms.
                    serviceResult?.Dispose();
                    await Task.Run(() => _downloadAllAutoResetEvent.WaitOne(72000));
                }
            }
        }

        /// <summary>
        /// Records one failed download; when it was the last outstanding one, it shows the summary
        /// dialog without awaiting it, restores the command, clears both busy flags and reloads the
        /// list if visible. The event is set in every case so the download loop can move on.
        /// </summary>
        private void ErrorHandler()
        {
            _docDownloadCnt--;
            _failedDocDownloadCnt++;

            // Basically this is only to show the message die to exception from .DownloadFile()
            if (_docDownloadCnt == 0)
            {
                DialogService.ShowMessageDialogAsync(
                    CoreResources.SuiteCore_NotAllDocumentsCouldBeDownloaded,
                    Resources.Suite_DeviceServicesView_TitleDownloadFailed,
                    Zallevia.DialogService.DialogIcon.Error, DialogButtons.Ok);
                SetEnabled(true);
                ToolTip = CoreResources.SuiteCore_DownloadAll;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(CoreResources.SuiteCore_DownloadAll));
                IsSearching = false;
                IsDownloadingAllDocs = false;
                if (IsVisible)
                {
                    InitializeAsync();
                }
            }
            _downloadAllAutoResetEvent.Set();
        }

        /// <summary>
        /// Counts one finished download on the UI thread, re-entering itself through
        /// Dispatcher.Invoke when called from elsewhere. For example, 3 downloads where the second
        /// returns no Data give 3→2→1→0 with one failure, so the completion notification and the
        /// not-all-downloaded dialog both appear.
        /// </summary>
        private void CompletedHandler(object o, ServiceResult<BufferedFileStream> serviceResult)
        {
            // accessing dispatchers since we're currently not in UI thread as addItems (after non-accessing any collection member) is called fromhere and would cause exceptions
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => CompletedHandler(o, serviceResult));
                return;
            }
            // This DocumentDownload could have failed, which is okay, but the download of all documents should still continue.
            if (serviceResult?.Data != null)
            {
                _docDownloadCnt--;
            }
            else
            {
                _docDownloadCnt--;
                _failedDocDownloadCnt++;
            }

            if (_docDownloadCnt == 0)
            {
                // Runs only for the download that brings the count to zero: restores the command,
                // posts the completion notification and reloads the list if it is visible.
                SetEnabled(true);
                ToolTip = CoreResources.SuiteCore_DownloadAll;
                AdditionalCommandToolTipChanged?.Invoke(this, new ToolTipChangedEventArgs(CoreResources.SuiteCore_DownloadAll));
                IsDownloadingAllDocs = false;
                _notificationService.AddNotification(new SimpleNotification("Download Complete", $"All documents have been downloaded for device {ActualDevice.Name}"));

                if (IsVisible)
                {
                    InitializeAsync();
                }
            }

            // Shown after the reload has started, and only when this was the last download and at
            // least one failed.
            if (_docDownloadCnt == 0 && _failedDocDownloadCnt != 0)
            {
                DialogService.ShowMessageDialogAsync(
                    CoreResources.SuiteCore_NotAllDocumentsCouldBeDownloaded,
                    Resources.Suite_DeviceServicesView_TitleDownloadFailed,
                    Zallevia.DialogService.DialogIcon.Error, DialogButtons.Ok);
            }            
            // Releases the wait in DownloadAllDocuments for this document.
            _downloadAllAutoResetEvent.Set();
        }

        /// <summary>
        /// Enabled has a private setter, so apart from the constructor this is the only path that
        /// changes it, and it always raises AdditionalCommandEnabledChanged.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            AdditionalCommandEnabledChanged?.Invoke(this, new EnabledChangedEventArgs(enabled));
        }

        /// <summary>
        /// Returns a completed task without doing anything while a load is running; otherwise
        /// returns a task that finishes when every per-type request and its handler are done.
        /// </summary>
        public virtual Task InitializeAsync()
        {
            lock (_loadListLock)
            {
                if (IsSearching)
                    return Task.CompletedTask;

                IsSearching = true;
            }

            _log.Info(
                $"Initialize(): void - Entered method. {ActualDevice.Name} {_documentTypes.Count}");

            // Items is bound to the UI, so clearing it from another thread goes through the
            // application's dispatcher.
            if (!Application.Current.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => Items.Clear());
            }
            else
            {
                Items.Clear();
            }
            NoDocsAvailable = false;
            IsServerReachable = true;

            // With no document types the search ends at once, and NoDocsAvailable stays false
            // because no handler runs.
            _docTypeCnt = _documentTypes.Count; // set the documenttypecount to the actual length...   
            if (_docTypeCnt == 0)
                IsSearching = false;

            var tasks = new List<Task>();

            string partNr = Partnumber;

            // With a missing or blank part number no request starts, the returned task completes
            // at once and the search ends here.
            if (!string.IsNullOrWhiteSpace(partNr))
            {
                _log.Info($"Start getting documenttypes for part number {partNr}!");

                // AddRange enumerates the Select, which invokes each async lambda, so all requests
                // start here and run concurrently.
                tasks.AddRange(
                    _documentTypes.Select(async documentType =>
                    {
                        try
                        {
                            var docInfoResult =
                                await InfoApiHandler.GetDocumentInfosAsync(partNr, documentType);

                            await GetDocumentInfosCompletedAsync(this, docInfoResult);
                        }
                        catch (Exception e)
                        {
                            // A failed request counts as a finished type. On the last one it sets
                            // only NoDocsAvailable and IsSearching and leaves Enabled as it was.
                            _log.Warn(e.Message ?? "", e);

                            _docTypeCnt--;
                            if (_docTypeCnt == 0)
                            {
                                if (Items.Count == 0)
                                {
                                    NoDocsAvailable = true;
                                }

                                IsSearching = false;
                            }
                        }
                    }));
            }
            else
            {
                IsSearching = false;
            }

            // The continuation only logs and is not awaited; callers await the WhenAll task
            // itself, and with an empty list it is already complete.
            var task = Task.WhenAll(tasks);
            task.ContinueWith(t => _log.Info($"Initialize(): void - Got document types for part numer {partNr}."));
            _log.Info("Initialize(): void - Leaving method.");
            return task;            
        }

        /// <summary>
        /// Swaps the device and reloads only when the part number string changes, so moving from
        /// null to a value counts as a change. The reload is skipped while a search is already
        /// running.
        /// </summary>
        public void RefreshDevice(IDevice newDevice)
        {
            string oldPartnumber = Partnumber;

            ActualDevice = newDevice;
            if (oldPartnumber != Partnumber)
            {
                InitializeAsync();
            }
        }

        /// <summary>
        /// Maps a response status to a user message. 2xx returns string.Empty unless docs is null
        /// or, when ignoreCnt is false, empty. 408 gives the timeout text and other 4xx the
        /// no-documents text. 503 gives the unavailable text and other 5xx the server error text.
        /// 901 gives the mismatch text. For example, 404 gives the no-documents text, and 200 with
        /// 3 docs gives string.Empty.
        /// </summary>
        protected string GetResponseText(int responseStatus, IList<DocumentInfo> docs, bool ignoreCnt)
        {
            switch (responseStatus)
            {
                case >= 200 and <= 299:
                    if (docs == null)
                        return "Documentlist was null";
                    if (!ignoreCnt && docs.Count == 0)
                        return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                    break;
                case >= 400 and <= 499:
                    switch (responseStatus)
                    {
                        case 408:
                            return Resources.Suite_DeviceServicesView_ServerTimeout;
                        default:
                            return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                    }

                case >= 500 and <= 599:
                    switch (responseStatus)
                    {
                        case 503:
                            return Resources.Suite_DeviceServicesView_ServerUnavailable;
                        default:
                            return Resources.Suite_DeviceServicesView_ServerError;
                    }
                case 901:
                    return Resources.Suite_DeviceServicesView_FileMismatch;
            }

            return string.Empty;
        }

        /// <summary>
        /// Handles one document type's result. Off the UI thread it queues itself on the captured
        /// dispatcher and returns that operation's task, which completes once the queued call has
        /// returned; all list updates therefore happen on the UI thread.
        /// </summary>
        protected Task GetDocumentInfosCompletedAsync(object sender, ServiceResult<IList<DocumentInfo>> serviceResult)
        {
            if (!_dispatcher.CheckAccess())
                return _dispatcher.InvokeAsync(() => GetDocumentInfosCompletedAsync(sender, serviceResult)).Task;

            // A missing result or ResponseInfo counts as a finished type with no documents and
            // goes straight to the end-of-search check.
            if (serviceResult?.ResponseInfo == null)
            {
                _docTypeCnt--;
                if (_docTypeCnt == 0)
                {
                    if (Items.Count == 0)
                    {
                        NoDocsAvailable = true;
                    }
                    else if (Items.OfType<DocumentDownloadViewModel>().All(i => (int)DocumentLocation.Local == ((int)i.DocumentLocation & 1)))
                    {
                        SetEnabled(false);
                    }
                    else
                    {
                        SetEnabled(true);
                    }

                    IsSearching = false;
                }
                return Task.CompletedTask;
            } 
            
            // A failed request or a status other than 200 is only logged; any Data present is
            // still listed below.
            if(serviceResult.ResponseInfo.RequestStatus != HttpRequestStatusType.Success ||
                serviceResult.ResponseInfo.ResponseStatus != 200)
            {
                if(serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.ConnectionFailure)
                {
                    IsServerReachable = false;
                }
                _log.Info(() => $"Problem while trying to gather documents, ResponseStatus: {serviceResult.ResponseInfo.ResponseStatus}");
            }

            _log.Info(() =>
                $"Initialize(): void - Got {serviceResult.Data?.Count} DocumentInfo records.");

            if (serviceResult.Data != null)
            {
                IList<DocumentInfo> docInfos = serviceResult.Data;
                // The list is taken out before the result is disposed and is used afterwards.
                serviceResult.Dispose();

                Dictionary<DocumentInfo, Dictionary<CultureInfo, List<DocumentInfo>>> groupedDocInfos =
                    new Dictionary<DocumentInfo, Dictionary<CultureInfo, List<DocumentInfo>>>();
                List<Guid> groupIds = new List<Guid>();

                // GroupBy yields keys in order of first appearance, so groupIds holds each
                // distinct GroupId once, in the order first seen.
                foreach (IGrouping<Guid, DocumentInfo> group in docInfos.GroupBy(info => info.GroupId))
                {
                    groupIds.Add(group.Key);
                }

                foreach (Guid group in groupIds)
                {
                    var currentInfos = docInfos.Where(info => info.GroupId.Equals(group)).ToList();

                    // Newest first, so every FirstOrDefault below picks the newest document in its
                    // language.
                    currentInfos.Sort((first, second) => DateTime.Compare(second.DateTime, first.DateTime));

                    // The main entry is the newest one in the current UI culture, falling back to
                    // the newest in English, en-US first; every other document in the group is
                    // listed under its own language.
                    DocumentInfo mainDoc = currentInfos.FirstOrDefault(info =>
                        info.Language.Equals(CultureInfo.CurrentUICulture));
                    Dictionary<CultureInfo, List<DocumentInfo>> englishDocs = new Dictionary<CultureInfo, List<DocumentInfo>>();
                    // get english docs as fallback if documents don't support the current culture
                    if (mainDoc == null)
                    {
                        // For example, under a fr-FR UI culture a group with de-DE, en-GB and
                        // en-US picks en-US; with only de-DE and en-GB it picks en-GB. A group
                        // with no document in the UI culture and none in English is logged and
                        // skipped.
                        mainDoc = currentInfos.FirstOrDefault(info =>
                            info.Language.Equals(new CultureInfo("en-US")))
                            ?? currentInfos.FirstOrDefault(info => info.Language.TwoLetterISOLanguageName.Equals("en"));
                        if (mainDoc == null)
                        {
                            _log.Error("The loaded documentInfos neither contain infos with a language that is equal to the current ui culture, nor with language that equals the default culture.");
                        }
                    }
                    if (mainDoc != null)
                    {
                        currentInfos.Remove(mainDoc);

                        // Each remaining document in the group goes into a list keyed by its
                        // Language, and each list stays newest first because currentInfos is
                        // sorted.
                        foreach (DocumentInfo englishDoc in currentInfos)
                        {
                            if (englishDocs.ContainsKey(englishDoc.Language))
                            {
                                englishDocs[englishDoc.Language].Add(englishDoc);
                            }
                            else
                            {
                                englishDocs.Add(englishDoc.Language, new List<DocumentInfo> { englishDoc });
                            }
                        }

                        groupedDocInfos.Add(mainDoc, englishDocs);
                    }
                    else
                    {
                        continue;
                    }
                }

                // Each group becomes one DocumentDownloadViewModel that holds its main document
                // and the per-language alternatives.
                foreach (var item in groupedDocInfos)
                {
                    Items.Add(new DocumentDownloadViewModel(Parent, item.Key, item.Value, InfoApiHandler, ContentHandler, DialogService));
                }
            }
            else
            {
                serviceResult.Dispose();
            }
            // Items gathers the entries of every document type, so the check on the last type
            // covers the whole list. No entries sets NoDocsAvailable; if all entries are local the
            // command is disabled, otherwise it is enabled.
            _docTypeCnt--;
            if (_docTypeCnt == 0)
            {
                if (Items.Count == 0)
                {
                    NoDocsAvailable = true;
                }
                else if (Items.OfType<DocumentDownloadViewModel>().All(i => (int)DocumentLocation.Local == ((int)i.DocumentLocation & 1)))
                {
                    SetEnabled(false);
                }
                else
                {
                    SetEnabled(true);
                }

                IsSearching = false;
            }

            return Task.CompletedTask;
        }

        #endregion
        #region helper

        /// <summary>
        /// Follows InnerException to the innermost exception; ex itself must not be null.
        /// </summary>
        protected Exception GetInnerException(Exception ex)
        {
            var inner = ex;
            while (inner.InnerException != null)
                inner = inner.InnerException;
            return inner;
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters above pass no
        /// argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected IJobStore JobStore { get; set; }

        /// <summary>
        /// Called from the SelectedItem setter while _selectedItem is still set; called at any
        /// other time, the base implementation does nothing because the field is null.
        /// </summary>
        protected virtual void ShowDetail()
        {
            if (SelectedItem != null)
            {
                Parent.SetFunctionViewModel(_selectedItem);
            }
        }

        /// <summary>
        /// Only logs; ListErrorMessage is left untouched.
        /// </summary>
        protected void SetErrorMessage(string errorMessage)
        {
            _log.Error(errorMessage);
        }

        #endregion

        /// <summary>
        /// A non-document item ranks below any document, two non-document items compare equal, and
        /// documents compare by Date.
        /// </summary>
        private class DocumentInfoComparer : IComparer<IFunctionViewModel>
        {
            public int Compare(IFunctionViewModel x, IFunctionViewModel y)
            {
                var x1 = x as DocumentDownloadViewModel;
                var y1 = y as DocumentDownloadViewModel;

                if (x1 == null && y1 == null)
                    return 0;
                if (x1 == null)
                    return -1;
                if (y1 == null)
                    return 1;

                return DateTime.Compare(x1.Date, y1.Date);
            }
        }
    }
}
