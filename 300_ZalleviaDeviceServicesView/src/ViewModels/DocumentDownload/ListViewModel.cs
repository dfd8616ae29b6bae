/*
 * Top level of the document download view: once Initialize is called it creates five document
 * category lists for one device, each covering a fixed set of document type ids. It listens to
 * each category's IsSearching changes and, when every category has finished, derives its own
 * IsSearching, NoDocsAvailable and IsServerUnAvailable flags and refreshes a filtered view that
 * hides empty categories. The constructor only stores dependencies; Items stays empty until
 * Initialize runs, and RefreshItems and RefreshDevices act only on categories already created.
 * Choosing a category navigates the breadcrumb parent to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Collections;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    public class ListViewModel : IFunctionViewModel
    {
        #region Fields
        private static readonly Log _log = new Log("DocumentListViewModel");
        private                 bool _isVisible;
        private                 IFunctionViewModel _selectedItem;
        private readonly SuiteNotificationService          _notificationService;
        /// <summary>
        /// View over Items that shows only categories passing FilterItem; it must be refreshed by
        /// hand when a category's item count changes.
        /// </summary>
        private CollectionView<IFunctionViewModel>         _filteredItems;
        /// <summary>
        /// Parent, ActualDevice and DialogService are protected so derived lists can build their
        /// own entries with the same context.
        /// </summary>
        protected readonly IBreadCrumbViewModel            Parent;
        protected IDevice                                  ActualDevice;
        protected IDialogService                           DialogService;

        #endregion

        #region Properties
        public virtual string Title { get; } = Resources.Suite_DeviceServicesView_TitleDownloads;

        protected IJobStore JobStore { get; set; }

        protected IInfoApiHandler DataApiHandler { get; set; }
        protected IContentHandler ContentHandler { get; set; }

        /// <summary>
        /// Parent, apiHandler, contentHandler and actualDevice are checked and cause a fatal log
        /// entry plus ArgumentNullException when null; dialogService, jobstore and
        /// notificationService are stored without checks and may be null.
        /// </summary>
        public ListViewModel(IBreadCrumbViewModel parent, IDevice actualDevice, IInfoApiHandler apiHandler, IContentHandler contentHandler, IDialogService dialogService, IJobStore jobstore, SuiteNotificationService notificationService)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Entered constructor.");
            }

            if (parent == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Parameter missing: parent.");
                }
                throw new ArgumentNullException(nameof(parent));
            }

            if (apiHandler == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Parameter missing: apiHandler.");
                }
                throw new ArgumentNullException(nameof(apiHandler));
            }
            if (contentHandler == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Parameter missing: contentHandler.");
                }
                throw new ArgumentNullException(nameof(contentHandler));
            }

            if (actualDevice == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Parameter missing: actualDevice.");
                }
                throw new ArgumentNullException(nameof(actualDevice));
            }

            Parent = parent;
            ActualDevice = actualDevice;
            Items = new ObservableCollection<IFunctionViewModel>();
            // The filter is attached after the source is set, and the view only reflects it when
            // FilteredItems.Refresh is called, as VmOnPropertyChanged does.
            _filteredItems = new CollectionView<IFunctionViewModel>() { SourceCollection = Items };
            _filteredItems.Filter += FilterItem;

            JobStore = jobstore;
            DialogService = dialogService;
            DataApiHandler = apiHandler;
            ContentHandler = contentHandler;
            _notificationService = notificationService;

            CloseCommand = new RelayCommand(o => IsVisible = false);

            if (_log.IsDebugEnabled)
            {
                _log.Debug("DocumentListViewModel(IBreadCrumbViewModel, IDocumentsHandler, IDevice, IDialogService, IJobStore) - Leaving constructor.");
            }
        }

        /// <summary>
        /// Only category lists with at least one document are shown; entries of any other type are
        /// always hidden.
        /// </summary>
        private bool FilterItem(IFunctionViewModel item) => item is DocumentListViewModel document && document.Items.Count > 0;
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<IFunctionViewModel> Items { get; }
        public CollectionView<IFunctionViewModel> FilteredItems => _filteredItems;

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                // Both showing and hiding pass this point whenever the value really changes, so
                // either transition can trigger a reload.
                if (value == _isVisible) return;
                _isVisible = value;

                // If the last search found nothing or the server was unreachable, every category
                // starts loading again, so reopening the view retries instead of showing the old
                // empty state.
                if ((IsServerUnAvailable || NoDocsAvailable))
                {
                    RefreshItems();
                }

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// These three flags are written only by VmOnPropertyChanged in this class; their setters
        /// skip unchanged values so bindings get no redundant events.
        /// </summary>
        public bool NoDocsAvailable
        {
            get { return _noDocsAvailable; }
            set
            {
                if (value == _noDocsAvailable) return;
                _noDocsAvailable = value;
                OnPropertyChanged();
            }
        }
        public bool IsSearching
        {
            get { return _isSearching; }
            set
            {
                if (value == _isSearching) return;
                _isSearching = value;
                OnPropertyChanged();
            }
        }

        public bool IsServerUnAvailable
        {
            get { return _isServerUnAvailable; }
            set
            {
                if (value == _isServerUnAvailable) return;
                _isServerUnAvailable = value;
                OnPropertyChanged();
            }
        }

        private bool _noDocsAvailable;
        private bool _isSearching;
        private bool _isServerUnAvailable;

        public virtual IFunctionViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // The field is reset to null after each selection, so choosing the same category
                // twice in a row still passes this check and navigates again.
                if (Equals(value, _selectedItem))
                {
                    return;
                }
                _selectedItem = value;
                OnPropertyChanged();

                // ShowDetail reads SelectedItem, so it must run before the field is cleared on the
                // next line; clearing first would make it do nothing.
                ShowDetail();

                _selectedItem = null;
            }
        }

        public ICommand CloseCommand { get; set; }
        #endregion

        #region Methods
        public string ListErrorMessage { get; set; }

        /// <summary>
        /// Every call appends five more categories and subscriptions, so it is meant to run once
        /// per instance.
        /// </summary>
        public virtual void Initialize()
        {
            // add documents
            var viewModel = new DocumentListViewModel(Parent, Resources.Suite_DeviceServicesView_SupportManuals, DataApiHandler, ContentHandler, ActualDevice, DialogService, JobStore, _notificationService,
                new List<Guid> { KnownDocumentTypes.ManualsId, KnownDocumentTypes.DocumentationId, KnownDocumentTypes.OperatingInstructionsId, KnownDocumentTypes.InstructionsId, KnownDocumentTypes.DescriptionsId, KnownDocumentTypes.ShortDocumentationsId, KnownDocumentTypes.DeviceDocumentsId }, HomeAutomationIds.ManualsItemId);
            Items.Add(viewModel);
            // Subscribing here, before any loading starts, ensures the first IsSearching change of
            // each category reaches VmOnPropertyChanged.
            viewModel.PropertyChanged += new PropertyChangedEventHandler(VmOnPropertyChanged);

            // add applicationNotes
            viewModel = new DocumentListViewModel(Parent, Resources.Suite_DeviceServicesView_SupportApplicationNotes, DataApiHandler, ContentHandler, ActualDevice, DialogService, JobStore, _notificationService,
                new List<Guid> { KnownDocumentTypes.ApplicationNotesId }, HomeAutomationIds.ApplicationNotesItemId);
            Items.Add(viewModel);
            viewModel.PropertyChanged += new PropertyChangedEventHandler(VmOnPropertyChanged);

            // add device description
            viewModel = new DocumentListViewModel(Parent, Resources.Suite_DeviceServicesView_SupportDevicedescriptions, DataApiHandler, ContentHandler, ActualDevice, DialogService, JobStore, _notificationService,
                new List<Guid> { KnownDocumentTypes.DeviceDescriptionId }, HomeAutomationIds.DeviceDescriptionsItemId);
            Items.Add(viewModel);
            viewModel.PropertyChanged += new PropertyChangedEventHandler(VmOnPropertyChanged);

            // add function block
            viewModel = new DocumentListViewModel(Parent, Resources.Suite_DeviceServicesView_FunctionBlocks, DataApiHandler, ContentHandler, ActualDevice, DialogService, JobStore, _notificationService,
                new List<Guid> { KnownDocumentTypes.FunctionBlocksId }, HomeAutomationIds.FunctionBlocksItemId);

            // Subscribing before or after adding makes no difference, since no category starts
            // loading until the loop below.
            viewModel.PropertyChanged += new PropertyChangedEventHandler(VmOnPropertyChanged);
            Items.Add(viewModel);

            // add certificate
            viewModel = new DocumentListViewModel(Parent, Resources.Suite_DeviceServicesView_Certificates, DataApiHandler, ContentHandler, ActualDevice, DialogService, JobStore, _notificationService,
                new List<Guid> { KnownDocumentTypes.CertificateId, KnownDocumentTypes.CertificatesId }, HomeAutomationIds.CertificatesItemId);
            viewModel.PropertyChanged += new PropertyChangedEventHandler(VmOnPropertyChanged);
            Items.Add(viewModel);

            // Loading starts only after all five categories exist and are subscribed; the call is
            // not awaited, so Initialize returns before results arrive through
            // VmOnPropertyChanged.
            foreach (var document in Items.OfType<DocumentListViewModel>())
            {
                document.InitializeAsync();
            }
        }

        private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSearching changes from category lists affect the aggregate; all other events
            // are ignored.
            if (!(sender is DocumentListViewModel))
            {
                return;
            }
            // search in all document lists
            if (e.PropertyName == "IsSearching")
            {
                // As long as any category is still searching, the whole list reports IsSearching
                // true and keeps its previous availability flags.
                bool searchFinished = Items.OfType<DocumentListViewModel>().All(it => !it.IsSearching);
                if (searchFinished)
                {
                    // The filter is refreshed before the flags are updated so that categories
                    // which received documents appear and empty ones disappear.
                    FilteredItems.Refresh();
                    var noDocsAvailable = Items.OfType<DocumentListViewModel>().All(it => it.NoDocsAvailable);
                    // This variable is true only when every category reports its server as not
                    // reachable, despite its name.
                    var isServerAvailable = Items.OfType<DocumentListViewModel>().All(it => !it.IsServerReachable);
                    // Example: if all five categories are empty and all report unreachable,
                    // IsServerUnAvailable becomes true; if all are empty but one is reachable,
                    // NoDocsAvailable becomes true; if any category has documents, both are false.
                    if (noDocsAvailable)
                    {
                        if (isServerAvailable)
                        {
                            // One flag is cleared before the other is set, so bindings never see
                            // both true at once.
                            NoDocsAvailable = false;
                            IsServerUnAvailable = true;
                        }
                        else
                        {
                            IsServerUnAvailable = false;
                            NoDocsAvailable = true;
                        }
                    }
                    else
                    {
                        NoDocsAvailable = false;
                        IsServerUnAvailable = false;
                    }
                    IsSearching = false;
                }
                else
                {
                    IsSearching = true;
                }
            }
        }

        /// <summary>
        /// Each existing category receives the new device; the ActualDevice field is not changed
        /// here, so a later Initialize would still use the earlier device.
        /// </summary>
        public void RefreshDevices(IDevice newDevice)
        {
            foreach (var document in Items.OfType<DocumentListViewModel>())
            {
                document.RefreshDevice(newDevice);
            }
        }

        /// <summary>
        /// Restarts loading in every existing category; the aggregate flags are updated again
        /// through VmOnPropertyChanged as each one finishes.
        /// </summary>
        public void RefreshItems()
        {
            foreach (var document in Items.OfType<DocumentListViewModel>())
            {
                document.InitializeAsync();
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Only category lists cause navigation; any other selected type is ignored, and derived
        /// classes can override this to handle their own entries.
        /// </summary>
        protected virtual void ShowDetail()
        {
            if (SelectedItem is DocumentListViewModel documents)
            {
                Parent.SetFunctionViewModel(documents);
            }
        }

        /// <summary>
        /// The message is only written to the log at info level; ListErrorMessage is not changed.
        /// </summary>
        protected void SetErrorMessage(string errorMessage)
        {
            _log.Info(errorMessage);
        }
        #endregion
    }
}
