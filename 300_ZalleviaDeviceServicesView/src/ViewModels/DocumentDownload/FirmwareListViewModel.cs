/*
 * Lists the firmware documents available for one device and runs the download of a chosen firmware
 * file and its transfer into that device. Initialize reads the device's "Partnumber" entry and
 * asks the info API for document infos of the configured document type. It wraps each info in a
 * FirmwareItemViewModel and appends it to Items, which FilteredItems shows sorted by date.
 * Selecting an entry pushes a FirmwareDownloadViewModel into the breadcrumb parent and hands it
 * DownloadExecute as its callback. DownloadExecute fetches the content, checks the response and
 * asks the user to confirm, disconnecting any online project components that use the device's
 * first connection string. It then streams the firmware into the device's IFirmwareUpdate
 * function, reports progress to a job, a progress dialog and the detail view, and returns to the
 * parent through ConcludeDownload.
 */
namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    using Zallevia.Cloud.Interfaces;
    using Zallevia.Common.ExtensionMethods;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.DeviceServices.View.Properties;
    using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
    using Zallevia.DialogService;
    using Zallevia.MyProjects.Facade.Interfaces;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.Core.Jobs;
    using Zallevia.ToolSuite.Model;
    using Zallevia.ToolSuite.SDK.Collections;
    using Zallevia.ToolSuite.AutomationIds;

    /// <summary>
    ///   The document list view model.
    /// </summary>
    public class FirmwareListViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        #region Constructors and Destructors
        /// <summary>
        /// Document type sent with every document query in Initialize; the constructor rejects
        /// Guid.Empty.
        /// </summary>
        private readonly Guid _documentTypeId;

        /// <summary>
        /// Holds one job per firmware transfer; after AddJob in DownloadExecute, each exit path
        /// removes that job again.
        /// </summary>
        private readonly IJobStore _jobStore;

        /// <summary>
        /// Breadcrumb host: ShowDetail places the detail view in it and ConcludeDownload navigates
        /// back through it.
        /// </summary>
        private readonly IBreadCrumbViewModel _parent;

        /// <summary>
        /// Supplies the part number, display name, connection strings and firmware update function
        /// used by this view model.
        /// </summary>
        private readonly IDevice _actualDevice;

        /// <summary>
        /// Used only by Initialize to query document infos.
        /// </summary>
        private readonly IInfoApiHandler _dataApiHandler;

        /// <summary>
        /// Supplies the firmware bytes in DownloadExecute through a cached fetch that reports
        /// download percentage.
        /// </summary>
        private readonly IContentHandler _contentHandler;

        private readonly IDialogService _dialogService;

        private bool _isVisible;

        /// <summary>
        /// Backing field for SelectedItem; ShowDetail sets it back to null right after handling a
        /// selection.
        /// </summary>
        private IFunctionViewModel _selectedItem;

        /// <summary>
        /// Backing field for IsSearching, which Initialize also uses to ignore a call made while a
        /// query is still running.
        /// </summary>
        private bool _isSearching;
        private bool _noDocsAvailable;

        /// <summary>
        /// Sorted view over Items; its source, comparer and sort direction are set once in the
        /// constructor.
        /// </summary>
        private readonly CollectionView<IFunctionViewModel> _filteredItems = new CollectionView<IFunctionViewModel>();

        /// <summary>
        /// Not checked for null; DownloadExecute reads the current project's components from it to
        /// find open connections to the device.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Optional; called only after a successful transfer, through a null-conditional call, so
        /// null just skips the rescan.
        /// </summary>
        private readonly RescanHandler _rescanHandler;

        /// <summary>
        /// Used only when it is a ListItemDeviceViewModel, to choose what the rescan covers.
        /// </summary>
        private readonly ListItemViewModel _itemViewModel;

        /// <summary>
        /// Captured at construction, so instances must be created while Application.Current exists;
        /// AddItemsToList marshals onto this dispatcher.
        /// </summary>
        private readonly Dispatcher _dispatcher = Application.Current.Dispatcher;

        /// <summary>
        /// One logger shared by all instances; each call below checks the matching level flag
        /// before formatting a message.
        /// </summary>
        private static readonly Log _log = new Log(nameof(FirmwareDownloadViewModel));

        /// <summary>
        ///   Initializes a new instance of the <see cref="FirmwareListViewModel" /> class.
        /// </summary>
        /// <param name="systemInstances"></param>
        /// <param name="parent">
        ///   The parent.
        /// </param>
        /// <param name="dataApiHandler">
        ///   The data api handler.
        /// </param>
        /// <param name="contentHandler">The contentHandler.</param>
        /// <param name="actualDevice">
        ///   The device
        /// </param>
        /// <param name="dialogService">The dialog Service.</param>
        /// <param name="jobStore">The JobStore.</param>
        /// <param name="documentTypeId">The document type id.</param>
        /// <param name="itemViewModel"></param>
        /// <param name="rescanHandler"></param>
        public FirmwareListViewModel(SystemInstancesBase systemInstances, IBreadCrumbViewModel parent, IInfoApiHandler dataApiHandler, IContentHandler contentHandler, IDevice actualDevice, IDialogService dialogService, IJobStore jobStore, Guid documentTypeId, ListItemViewModel itemViewModel, RescanHandler rescanHandler)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Entered constructor.");
            }

            // Every dependency except systemInstances, itemViewModel and rescanHandler is checked;
            // a missing one is logged as fatal and throws before any field is assigned.
            if (parent == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: parent.");
                }

                throw new ArgumentNullException(nameof(parent));
            }

            if (dataApiHandler == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: dataApiHandler.");
                }

                throw new ArgumentNullException(nameof(dataApiHandler));
            }

            if (actualDevice == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: actualDevice.");
                }

                throw new ArgumentNullException(nameof(actualDevice));
            }

            if (dialogService == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: dialogService.");
                }

                throw new ArgumentNullException(nameof(dialogService));
            }

            if (jobStore == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: jobStore.");
                }

                throw new ArgumentNullException(nameof(jobStore));
            }

            // An empty Guid counts as a missing argument and is reported with
            // ArgumentNullException, like the null references.
            if (documentTypeId == Guid.Empty)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: documentTypeId.");
                }

                throw new ArgumentNullException(nameof(documentTypeId));
            }

            if (contentHandler == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IInfoApiHandler, IDevice, IDialogService, IJobStore) - Parameter missing: contentHandler.");
                }

                throw new ArgumentNullException(nameof(contentHandler));
            }

            // Items must exist before it is assigned as the source of the filtered view below.
            this.Items = new ObservableCollection<IFunctionViewModel>();

            this._systemInstances = systemInstances;
            this._contentHandler = contentHandler;
            this._parent = parent;
            this._jobStore = jobStore;
            this._dataApiHandler = dataApiHandler;
            this._actualDevice = actualDevice;
            this._dialogService = dialogService;
            this._documentTypeId = documentTypeId;
            this._rescanHandler = rescanHandler;
            this._itemViewModel = itemViewModel;

            this.Title = Resources.Suite_DeviceServicesView_TitleFirmware;
            this.NoDocsAvailable = false;

            // Configure sorting of the filtered items
            this._filteredItems.SourceCollection = this.Items;
            // The comparer ranks entries by Date, and the descending option asks the view to list
            // them in the reverse of that order.
            this._filteredItems.Comparer = new DocumentInfoComparer();
            this._filteredItems.SortOption = SortOption.Descending;
        }

        /// <summary>
        /// Loads the document list once per call. Without a usable part number it does nothing and
        /// leaves NoDocsAvailable false. IsSearching is true while the query runs and is cleared in
        /// the finally block, even if the API call throws; that exception still reaches the caller.
        /// </summary>
        public async Task Initialize()
        {
            if (IsSearching)
            {
                return;
            }

            if (_log.IsDebugEnabled)
            {
                _log.Debug("Initialize(): void - Entered method.");
            }

            IsSearching = true;

            try
            {
                // The key is compared with ==, so the match is exact and case-sensitive; the
                // whitespace check below skips the query when the value is null, empty or blank.
                var partnumber = this._actualDevice.AdditionalInformation.FirstOrDefault(o => o.Key == "Partnumber").Value;
                if (!string.IsNullOrWhiteSpace(partnumber))
                {
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();

                    if (_log.IsInfoEnabled)
                    {
                        _log.Info($"Initialize(): void - Start getting documenttypes!");
                    }

                    // The query passes the current UI culture, so the returned infos are those for
                    // the user's interface language.
                    var documentsResult = await this._dataApiHandler.GetDocumentInfosAsync(partnumber, this._documentTypeId, System.Globalization.CultureInfo.CurrentUICulture);
                    // With no result or no response info, the list stays as it is and the method
                    // returns early.
                    if (documentsResult?.ResponseInfo == null)
                    {
                        this.IsSearching = false;
                        documentsResult?.Dispose();
                        return;
                    }

                    // A failed request or a non-200 status only clears IsSearching here; the steps
                    // below still run, so any Data in the result is still listed.
                    if (documentsResult.ResponseInfo.RequestStatus != HttpRequestStatusType.Success || documentsResult.ResponseInfo.ResponseStatus != 200)
                    {
                        this.IsSearching = false;
                    }

                    if (_log.IsInfoEnabled)
                    {
                        _log.Info($"Initialize(): void - Got {documentsResult.Data?.Count} DocumentInfo records.");
                    }

                    // no productInfos found with query => this is ok.
                    if (documentsResult.Data != null)
                    {
                        // Each DocumentInfo becomes one FirmwareItemViewModel; the list is then
                        // copied into a list of the interface type for AddItemsToList.
                        var typeList = documentsResult.Data.Select(documentInfo => new FirmwareItemViewModel(documentInfo)).ToList();

                        var itemList = new List<IFunctionViewModel>();

                        // Only an empty list sets NoDocsAvailable; null Data leaves it unchanged.
                        if (typeList.Count == 0)
                        {
                            this.NoDocsAvailable = true;
                        }
                        else
                        {
                            foreach (var item in typeList)
                            {
                                itemList.Add(item);
                            }

                            // Appends to Items without clearing it first, so entries from earlier
                            // loads are kept.
                            this.AddItemsToList(itemList);
                        }
                    }

                    this.IsSearching = false;
                    documentsResult.Dispose();
                    ((IDisposable)documentsResult.ResponseInfo).Dispose();
                }
            }
            finally
            {
                this.IsSearching = false;
            }

            if (_log.IsDebugEnabled)
            {
                _log.Debug("Initialize(): void - Leaving method.");
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the filtered items.
        /// </summary>
        /// <value>The filtered items.</value>
        public CollectionView<IFunctionViewModel> FilteredItems
        {
            [DebuggerStepThrough]
            get
            {
                return this._filteredItems;
            }
        }

        /// <summary>
        /// Fixed identifier that UI automation uses to find this list.
        /// </summary>
        public string AutomationId => DeviceServiceAutomationIds.DeviceActionsFirmwareListId;

        /// <summary>
        /// Set true only when a query returns an empty list; the setter raises PropertyChanged only
        /// when the value actually changes.
        /// </summary>
        public bool NoDocsAvailable
        {
            get => this._noDocsAvailable;
            set
            {
                if (value == this._noDocsAvailable)
                {
                    return;
                }

                this._noDocsAvailable = value;
                this.OnPropertyChanged("NoDocsAvailable");
            }
        }

        /// <summary>
        /// Source collection bound to the UI; AddItemsToList makes sure it is only changed on the
        /// dispatcher thread.
        /// </summary>
        public ObservableCollection<IFunctionViewModel> Items { get; }

        /// <summary>
        /// Fixed at construction from the firmware title resource.
        /// </summary>
        public string Title { get; }

        public bool IsVisible
        {
            get
            {
                return this._isVisible;
            }

            set
            {
                if (value == this._isVisible)
                {
                    return;
                }

                this._isVisible = value;
                this.OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Equal values are ignored. Otherwise the setter notifies and calls ShowDetail, which sets
        /// the property back to null. For example, picking item A raises SelectedItem for A, opens
        /// A's detail view, then re-enters this setter with null and raises SelectedItem again.
        /// </summary>
        public virtual IFunctionViewModel SelectedItem
        {
            get
            {
                return this._selectedItem;
            }

            set
            {
                if (object.Equals(value, this._selectedItem))
                {
                    return;
                }

                this._selectedItem = value;
                this.OnPropertyChanged("SelectedItem");

                this.ShowDetail();
            }
        }

        public bool IsSearching
        {
            get => this._isSearching;
            set
            {
                if (value == this._isSearching)
                {
                    return;
                }

                this._isSearching = value;
                this.OnPropertyChanged("IsSearching");
            }
        }

        /// <summary>
        /// This class neither assigns nor uses this command; it is set from outside.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only a FirmwareItemViewModel opens a detail view, but any non-null selection is cleared,
        /// so selecting the same entry again still goes through the setter.
        /// </summary>
        private void ShowDetail()
        {
            if (this.SelectedItem != null)
            {
                if (this.SelectedItem is FirmwareItemViewModel vm)
                {
                    // The detail view gets DownloadExecute as its callback; the callback receives
                    // the detail view itself back as its argument, as the check in DownloadExecute
                    // expects.
                    this._parent.SetFunctionViewModel(new FirmwareDownloadViewModel(this._parent, vm, this.DownloadExecute));
                }

                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Runs the whole fetch-confirm-transfer sequence for one detail view. It is async void, so
        /// the caller cannot await it or see its exceptions; the outer catch blocks turn failures
        /// into error dialogs.
        /// </summary>
        private async void DownloadExecute(object viewModel)
        {
            // Any other argument type is ignored silently.
            if (!(viewModel is FirmwareDownloadViewModel downloadVm)) return;

            // download already in progress; cancel command execution
            if(downloadVm.IsDownloading) return;
            
            // The checks up to the device function return before a job exists, so they need no
            // cleanup.
            var item = downloadVm.Item;

            if (item == null) return;

            // A device without a firmware update function ends the command silently.
            var function = this._actualDevice.GetDeviceFunction<IFirmwareUpdate>();

            if (function == null) return;


            // The job starts at 0 progress, its state text names the device, and the device
            // transfer's progress callback updates it.
            var job = new Job
            {
                Progress = 0,
                State = string.Format(Resources.Suite_DeviceServicesView_WarningOngoingFirmwareTransfer, this._actualDevice.Name),
                Name = Resources.Suite_DeviceServicesView_TitleFirmwareDownload
            };
            this._jobStore.AddJob(job);

            // Set before the first await, so repeated clicks while this download runs hit the
            // IsDownloading check above and do nothing.
            downloadVm.IsDownloading = true;

            // One progress dialog per download; it is shown only after the user confirms and is
            // closed with FireCompleted on each path that follows.
            var progressDialog = new ProgressDialogViewModel();
            progressDialog.Caption = Resources.Suite_FirmwareDownloadInProgress;

            try
            {
                downloadVm.ActionText = Resources.Suite_DeviceServicesView_ActionDownloadingFirmwareFromMyPS;

                // get the document
                var result = await this._contentHandler.GetContentCachedAsync(item.Info, new Progress<HttpProgressEventArgs>(args => {downloadVm.ProgressValue = $"{args.Percentage:F1}%"; }));

                // no result at all
                if (result.Data == null)
                {
                    // No data and no response info: only this branch marks the detail view as
                    // failed and sets its error text.
                    if (result.ResponseInfo == null)
                    {
                        downloadVm.ErrorOccured = true;
                        downloadVm.ErrorText = $"Unknown Error!";

                        await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, item.Name, "Unknown Error!"), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                        this._jobStore.RemoveJob(job);
                        this.ConcludeDownload(downloadVm);
                        return;
                    }

                    // No data but a response info: the response's exception message fills the
                    // error text and may be null, which leaves that part of the message empty.
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, item.Name, result.ResponseInfo?.Exception?.Message), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                    result.ResponseInfo?.Dispose();
                    this._jobStore.RemoveJob(job);
                    this.ConcludeDownload(downloadVm);
                    return;
                }

                // result but without responseInfo
                if (result.ResponseInfo == null)
                {
                    // Data without a response info is treated as an unknown error, and the data is
                    // disposed before the dialog.
                    result.Dispose();
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, item.Name, "Unknown Error!"), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                    this._jobStore.RemoveJob(job);
                    this.ConcludeDownload(downloadVm);
                    return;
                }

                // result but with error status code
                var errText = this.GetResponseText((int) result.ResponseInfo.ResponseStatus, 0, true);
                // GetResponseText is called with ignoreCnt true, so any 2xx status returns an
                // empty string and the download goes on; for example 404 returns the no-documents
                // text and 503 the server-unavailable text, and either stops here.
                if (!string.IsNullOrWhiteSpace(errText))
                {
                    result.Dispose();
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, item.Name, errText), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                    this._jobStore.RemoveJob(job);
                    this.ConcludeDownload(downloadVm);
                    return;
                }

                // result with success => write to stream
                using (var stream = result.Data.ToReadableStream())
                {
                    Exception exception = null;

                    stream.Reset();

                    downloadVm.ActionText = Resources.Suite_DeviceServicesView_ActionDownloadingFirmwareToDevice;
                    // Finds online project components that use the device's first connection
                    // string; that index is read only for online components, so with none it is
                    // not read here.
                    var onlineComponents = this._systemInstances.ProjectManager.CurrentProject.Components.Where(comp => (comp.IsOnline) && comp.ConnectionServiceAdapter.ConnectionString.Value == this._actualDevice.ConnectionStrings[0].Value).ToList();

                    int userDialogResult;

                    // With open connections, an OK/Cancel warning says they will be closed;
                    // otherwise a Yes/No dialog asks the user to acknowledge the transfer.
                    if (onlineComponents.Any())
                    {
                        userDialogResult = await this._dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceservicesView_CancelConnectionBeforeFirmwareDownload, this._actualDevice.ConnectionStrings[0].Value, this._actualDevice.Name),
                            Resources.Suite_DeviceServicesView_TitleFirmwareDownload, DialogIcon.Warning, DialogButtons.OkCancel);

                        if (userDialogResult == (int)DialogResult.OK)
                        {
                            foreach (var component in onlineComponents)
                            {
                                if (component.ConnectionServiceAdapter.ConnectionString.Value == this._actualDevice.ConnectionStrings[0].Value)
                                {
                                    // Each matching connection is closed and awaited in turn
                                    // before the transfer starts.
                                    await component.ConnectionServiceAdapter.DisconnectAsync();
                                }
                            }
                        }
                    }
                    else
                    {
                        userDialogResult = await this._dialogService.ShowMessageDialogAsync(
                            string.Format(Resources.Suite_DeviceServicesView_MessageFirmwareDownloadAcknowledgement, this._actualDevice.Name), 
                            Resources.Suite_DeviceServicesView_TitleFirmwareDownload, DialogIcon.Warning, DialogButtons.YesNo);
                    }

                    // OK and Yes both go ahead; Cancel or No skips the transfer and goes straight
                    // to removing the job and concluding, with no further message.
                    if (userDialogResult == (int)DialogResult.Yes || userDialogResult == (int)DialogResult.OK)
                    {
                        try
                        {
                            await this._dialogService.ShowProgressDialogAsync(progressDialog);

                            try
                            {
                                // try to upload the firmware
                                await function.UpdateFirmwareAsync(stream, new Progress<int>(i =>
                                {
                                    // Progress<int> runs this callback on the synchronization
                                    // context captured when it was created. Each percentage
                                    // updates the detail view text, the progress dialog and the
                                    // job.
                                    downloadVm.ProgressValue = i + "%";
                                    progressDialog.IsProgressVisible = true;
                                    progressDialog.Message = i + "%";
                                    progressDialog.ProgressPercent = i;
                                    job.Progress = i;
                                }));
                            }
                            catch (Exception ex)
                            {
                                // The exception is kept so that the progress dialog is closed
                                // first and the exception is then rethrown into the catch blocks
                                // below.
                                exception = ex;
                            }
                            
                            progressDialog.FireCompleted();

                            if (exception != null)
                            {
                                throw exception;
                            }

                            await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_MessageDownloadOfFirmware0To1WasSuccessful, item.Name, this._actualDevice.Name), Resources.Suite_DeviceServicesView_TitleDownloadSuccessful, DialogIcon.Information, DialogButtons.Ok);

                            var listItem = this._itemViewModel as ListItemDeviceViewModel;

                            if (listItem != null)
                            {
                                // The scan scope depends on the list item's parent: DeviceOnly
                                // under a ScanTreeViewModel and SingleNode otherwise.
                                this._rescanHandler?.Invoke(listItem, listItem.Parent is ScanTreeViewModel ? ScanFlags.DeviceOnly : ScanFlags.SingleNode, 10);
                            }
                        }
                        catch (AggregateException ex)
                        {
                            _log.Error($"Updating firmware failed", ex);

                            progressDialog.FireCompleted();

                            // When the first inner exception's message ends with "could not be
                            // established.", resource texts replace both the raw message and the
                            // title; otherwise the raw message is shown under the generic failure
                            // title.
                            var text = ex.InnerExceptions[0].Message.EndsWith("could not be established.") ? Resources.Suite_DeviceServicesView_FirmwareTransferFailed : ex.InnerExceptions[0].Message;
                            var title = ex.InnerExceptions[0].Message.EndsWith("could not be established.") ? Resources.Suite_DeviceServicesViewFirmwareTransferFailed : Resources.Suite_DeviceServicesView_TitleDownloadFailed;

                            await _dialogService.ShowMessageDialogAsync(text, title, DialogIcon.Error, DialogButtons.Ok);
                            this._jobStore.RemoveJob(job);
                            this.ConcludeDownload(downloadVm);
                            return;
                        }
                        catch (Exception ex)
                        {
                            _log.Error($"Updating firmware failed", ex);

                            // FireCompleted runs here as well, so the dialog is also closed when
                            // showing it or transferring fails with a non-aggregate exception.
                            progressDialog.FireCompleted();

                            await _dialogService.ShowMessageDialogAsync(ex.Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                            this._jobStore.RemoveJob(job);
                            this.ConcludeDownload(downloadVm);
                            return;

                        }
                    }

                    // Reached after a successful transfer or after the user declines; both remove
                    // the job and go back.
                    this._jobStore.RemoveJob(job);
                    this.ConcludeDownload(downloadVm);
                }

                // The result is disposed only after the using block has closed the stream made
                // from its data.
                result.Dispose();
                result.ResponseInfo.Dispose();
            }
            catch (AggregateException ae)
            {
                // Catches failures outside the transfer block, such as the content fetch or the
                // first dialogs, and shows the first inner exception's message.
                await _dialogService.ShowMessageDialogAsync(ae.InnerExceptions[0].Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                this._jobStore.RemoveJob(job);
                this.ConcludeDownload(downloadVm);
            }
            catch (Exception e)
            {
                await _dialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                this._jobStore.RemoveJob(job);
                this.ConcludeDownload(downloadVm);
            }
        }

        /// <summary>
        /// Clears IsDownloading so that a later download can start, blanks the action and progress
        /// texts with a single space, and navigates the parent back.
        /// </summary>
        private void ConcludeDownload(FirmwareDownloadViewModel downloadVm)
        {
            downloadVm.IsDownloading = false;
            downloadVm.ActionText = " ";
            downloadVm.ProgressValue = " ";
            this._parent.GoBack(this._parent);
        }

        /// <summary>
        /// Maps a status code to a user message, where an empty string means no error. docCount and
        /// ignoreCnt matter only for 2xx codes: with ignoreCnt false and docCount 0, a 200 gives
        /// the no-documents text. In the 4xx range, 408 gives the timeout text and the rest the
        /// no-documents text. In the 5xx range, 503 gives the unavailable text and the rest the
        /// server-error text. 901 gives the file-mismatch text, and any other code, for example
        /// 302, gives an empty string.
        /// </summary>
        private string GetResponseText(int responseStatus, int docCount, bool ignoreCnt)
        {
            switch (responseStatus)
            {
                case int statucCode when (200 <= statucCode && statucCode <= 299):
                    {
                        if (!ignoreCnt && docCount == 0)
                        {
                            return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                        }
                    }
                    break;

                case int statucCode when (400 <= statucCode && statucCode <= 499):
                    return statucCode == 408 ? Resources.Suite_DeviceServicesView_ServerTimeout : Resources.Suite_DeviceServicesView_NoDownloadDocs;

                case int statucCode when (500 <= statucCode && statucCode <= 599):
                    return statucCode == 503 ? Resources.Suite_DeviceServicesView_ServerUnavailable : Resources.Suite_DeviceServicesView_ServerError;

                case 901:
                    return Resources.Suite_DeviceServicesView_FileMismatch;
            }

            return string.Empty;
        }

        /// <summary>
        /// Items is bound to the UI, so it is changed only on the dispatcher thread. From another
        /// thread, Invoke blocks at DataBind priority until every item is added; on the UI thread,
        /// items are added directly.
        /// </summary>
        private void AddItemsToList(IList<IFunctionViewModel> items)
        {
            if (!this._dispatcher.CheckAccess())
            {
                this._dispatcher.Invoke(
                    new Action(
                        () =>
                        {
                            foreach (var item in items)
                            {
                                this.Items.Add(item);
                            }
                        }), DispatcherPriority.DataBind);
            }
            else
            {
                foreach (var item in items)
                {
                    this.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Follows InnerException links to the deepest exception and returns ex itself when it has
        /// none.
        /// </summary>
        private Exception GetInnerException(Exception ex)
        {
            var exception = ex;

            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            return exception;
        }

        /// <summary>
        /// Writes the message to the log at Info level only.
        /// </summary>
        private void SetErrorMessage(string errorMessage)
        {
            _log.Info(errorMessage);
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Property setters in this class pass their names explicitly; CallerMemberName only fills
        /// the name when a caller omits it.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Orders list entries for the filtered view by firmware date.
        /// </summary>
        private class DocumentInfoComparer : IComparer<IFunctionViewModel>
        {
            #region IComparer<DocumentViewModel> Members

            /// <summary>
            /// Compares the specified x.
            /// </summary>
            /// <param name="x">The x-value.</param>
            /// <param name="y">The y-value.</param>
            /// <returns>The comparison of the dates of two firmware items; items of other types sort first.</returns>
            public int Compare(IFunctionViewModel x, IFunctionViewModel y)
            {
                // Entries that are not FirmwareItemViewModel become null here and rank below every
                // firmware entry; two such entries count as equal.
                var a = x as FirmwareItemViewModel;
                var b = y as FirmwareItemViewModel;

                if (a == null && b == null)
                {
                    return 0;
                }

                if (a == null)
                {
                    return -1;
                }

                if (b == null)
                {
                    return 1;
                }

                // An earlier Date gives a negative result, a later one a positive result, and
                // equal dates give 0.
                return DateTime.Compare(a.Date, b.Date);
            }

            #endregion
        }
    }

}
