/*
 * Builds a support list that, for a set of part numbers, holds six document-category lists and two
 * actions: open a tutorial web page, and open a service-information dialog. The constructor
 * attaches a filter to FilteredItems and calls RefreshPartnumberList, which rebuilds the children
 * through AddItems and starts each document list's asynchronous load through RefreshItems. Each
 * document list's PropertyChanged goes to VmOnPropertyChanged. That handler marshals to the thread
 * captured at construction and, once no list is still searching, recomputes the aggregate
 * IsSearching, NoDocsAvailable and ServerUnavailable flags. Handlers are detached before children
 * are cleared, so discarded lists no longer feed this aggregate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.Views;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ProjectModel.Core.DataAccess;
using IArchive = Zallevia.ToolSuite.Core.ProjectManagement.DataAccess.IArchive;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document
{
    public class SupportListFunctionViewModel : ListFunctionViewModel
    {
        private static readonly Log Log = new Log(typeof (SupportListFunctionViewModel));

        /// <summary>
        /// Captured on the thread that creates the instance; RefreshPartnumberList and
        /// VmOnPropertyChanged use its dispatcher to re-enter themselves on that thread when called
        /// from elsewhere.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly SystemInstancesBase _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly IProjectManager _projectManager;
        private readonly IUpdateManager _updateManager;
        private readonly ICodesysManager _codesysManager;
        /// <summary>
        /// Optional extra filter; when null, every item passes except document lists that hold no
        /// items.
        /// </summary>
        private readonly Predicate<IFunctionViewModel> _customFilter;

        private bool _serverUnavailable;
        private bool _noDocsAvailable;
        private bool _isSearching;
        /// <summary>
        /// Last applied part numbers; RefreshPartnumberList compares against it to skip rebuilds,
        /// and the service dialog receives a lambda that reads this field at the time the dialog
        /// uses it, not when it opens.
        /// </summary>
        private List<string> _partNumberList;
        private Func<string> _deviceName;

        #region properties
        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set => SetProperty(ref _noDocsAvailable, value);
        }

        public bool ServerUnavailable
        {
            get => _serverUnavailable;
            set => SetProperty(ref _serverUnavailable, value);
        }

        public bool IsSearching
        {
            get => _isSearching;
            set => SetProperty(ref _isSearching, value);
        }
        #endregion

        /// <summary>
        /// The filter is attached before RefreshPartnumberList creates the children, so they are
        /// filtered from their first load onward.
        /// </summary>
        public SupportListFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, IDialogService dialogService, IUpdateManager updateManager, IProjectManager projectManager, ICodesysManager codesysManager, List<string> partNumberList, Func<string> deviceName, string automationId = "7A6BC684-7627-4D93-8F3A-DA8B8196C6A2", Predicate<IFunctionViewModel> customFilter = null)
            : base(functionHost, previousFunctionViewModel, "Support", automationId)
        {
            _updateManager = updateManager;
            _projectManager = projectManager;
            _codesysManager = codesysManager;
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _customFilter = customFilter;
            _deviceName = deviceName;

            FilteredItems.Filter += o => Filter((IFunctionViewModel)o);
            RefreshPartnumberList(partNumberList);
            InitialSelection = true;
        }

        /// <summary>
        /// On activation, if any document list reported the server unavailable, all lists are
        /// reloaded, so reopening the panel retries after an outage. NoDocsAvailable is then
        /// recomputed; with no document lists, All returns true.
        /// </summary>
        protected override void IsActiveChanged()
        {
            if (IsActive)
            {
                if (Items.OfType<DocumentListFunctionViewModel>().Any(it => it.ServerUnavailable))
                {
                    RefreshItems();
                }

                NoDocsAvailable = Items.OfType<DocumentListFunctionViewModel>().All(it => it.NoDocsAvailable);
            }

            base.IsActiveChanged();
        }

        /// <summary>
        /// Hides a document list whose load produced no items, e.g. a certificates list with zero
        /// entries; action items fall through to the optional custom filter.
        /// </summary>
        private bool Filter(IFunctionViewModel item)
        {
            if (item is DocumentListFunctionViewModel documentListFunctionViewModel && documentListFunctionViewModel.Items.Count == 0)
            {
                return false;
            }

            return _customFilter == null || _customFilter(item);
        }

        /// <summary>
        /// Uses a synchronous Invoke, so a caller on another thread waits until the rebuild
        /// finishes. An equal list in the same order, e.g. ["A","B"] after ["A","B"], returns
        /// early, while ["B","A"] rebuilds. A null on either side always rebuilds, and a null list
        /// builds the same items over an empty part-number sequence.
        /// </summary>
        public void RefreshPartnumberList(List<string> partnumberList)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => RefreshPartnumberList(partnumberList));
                return;
            }

            if (partnumberList != null &&
                _partNumberList != null &&
                partnumberList.SequenceEqual(_partNumberList))
            {
                return;
            }

            _partNumberList = partnumberList;

            // Must run before ClearItems, since it inspects the current children; if any nested
            // level is active, it passes this list to SetContent.
            CheckForActive();

            // ClearItems also detaches this handler; removing a handler that is no longer attached
            // is a no-op, so detaching twice does no harm.
            foreach (var function in Items)
            {
                function.PropertyChanged -= VmOnPropertyChanged;
            }

            ClearItems();

            AddItems(partnumberList ?? Enumerable.Empty<string>());
        }

        /// <summary>
        /// Each document list gets the same part numbers but its own set of document-type ids; the
        /// first list groups eight types.
        /// </summary>
        private void AddItems(IEnumerable<string> partNrList)
        {
            List<Guid> list = new List<Guid>();
            list.Add(KnownDocumentTypes.ManualsId);
            list.Add(KnownDocumentTypes.DocumentationId);
            list.Add(KnownDocumentTypes.OperatingInstructionsId);
            list.Add(KnownDocumentTypes.InstructionsId);
            list.Add(KnownDocumentTypes.DescriptionsId);
            list.Add(KnownDocumentTypes.ShortDocumentationsId);
            list.Add(KnownDocumentTypes.DeviceDocumentsId);
            list.Add(KnownDocumentTypes.SecurityAdvisoryId);
            var item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList, list,
                Resources.Suite_DeviceServicesView_SupportManuals, HomeAutomationIds.ManualsItemId);
            // Subscribing before AddItem ensures no IsSearching change from this list is missed.
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList,
                new List<Guid>
                {
                    KnownDocumentTypes.ApplicationNotesId
                },
                Resources.Suite_DeviceServicesView_SupportApplicationNotes, HomeAutomationIds.ApplicationNotesItemId);
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList,
                new List<Guid>
                {
                    KnownDocumentTypes.DeviceDescriptionId
                },
                Resources.Suite_DeviceServicesView_SupportDevicedescriptions, HomeAutomationIds.DeviceDescriptionsItemId);
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList,
                new List<Guid>
                {
                    KnownDocumentTypes.FunctionBlocksId
                },
                Resources.Suite_DeviceServicesView_FunctionBlocks, HomeAutomationIds.FunctionBlocksItemId);
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList,
                new List<Guid>
                {
                    KnownDocumentTypes.CertificateId,
                    KnownDocumentTypes.CertificatesId
                },
                Resources.Suite_DeviceServicesView_Certificates, HomeAutomationIds.CertificatesItemId);
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            item = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _dialogService, partNrList,
                new List<Guid>
                {
                    KnownDocumentTypes.SecurityAdvisoryId
                },
                Resources.Suite_DeviceServicesView_SecurityAdvisories,
                HomeAutomationIds.SecurityAdvisoriesItemId);
            item.PropertyChanged += VmOnPropertyChanged;
            AddItem(item);

            // Action items get no handler; VmOnPropertyChanged ignores non-document senders
            // anyway.
            var action1 = new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_VideoTutorial, OpenWebPage, this, null);
            AddItem(action1);

            var action2 = new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_CreateServiceInformation, OpenCreateServiceInformationDialog, this, null);
            AddItem(action2);

            // Loads start only after all six lists exist, so the all-lists check in
            // VmOnPropertyChanged covers each of them.
            RefreshItems();
        }

        /// <summary>
        /// Only IsSearching changes matter. While any list is still searching, the flags show a
        /// search in progress. When the last one finishes, the filter is refreshed first so empty
        /// lists drop out, then the flags are recomputed. Example: with four lists done and two
        /// still searching, IsSearching stays true; when the last two finish and two lists have
        /// documents, only those two remain visible and NoDocsAvailable is false.
        /// </summary>
        private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher?.Invoke(() => VmOnPropertyChanged(sender, e));
                return;
            }
                
            if (!(sender is DocumentListFunctionViewModel))
            {
                return;
            }

            if (e.PropertyName == nameof(DocumentListFunctionViewModel.IsSearching))
            {
                // ToList takes a snapshot of Items before enumerating it.
                if (Items.ToList().OfType<DocumentListFunctionViewModel>().All(it => it.IsSearching == false))
                {
                    FilteredItems.Refresh();
                    var noDocsAvailable = Items.OfType<DocumentListFunctionViewModel>().All(it => it.NoDocsAvailable);
                    // All over an empty sequence is true, so without the count check an empty
                    // collection would report the server unavailable.
                    var serverUnavailable = Items.Count > 0
                                            && Items.OfType<DocumentListFunctionViewModel>().All(it => it.ServerUnavailable);

                    IsSearching = false;
                    NoDocsAvailable = noDocsAvailable;
                    // Suppressed whenever any document list still passes the filter, i.e. some
                    // list loaded items.
                    ServerUnavailable = serverUnavailable && !FilteredItems.OfType<DocumentListFunctionViewModel>().Any();
                }
                else
                {
                    NoDocsAvailable = false;
                    ServerUnavailable = false;
                    IsSearching = true;
                }
            }
        }

        /// <summary>
        /// Loads are started without waiting on them; their outcome reaches this class only through
        /// the IsSearching notifications handled in VmOnPropertyChanged.
        /// </summary>
        private void RefreshItems()
        {
            foreach (var item in Items.OfType<DocumentListFunctionViewModel>())
            {
                item.LoadDocumentsAsync();
            }
        }

        private void OpenWebPage()
        {
            ShowWebPage();
        }

        /// <summary>
        /// The resource string is handed to Process.Start as the target to open. A Win32Exception
        /// with that one error code shows the no-default-browser dialog; every Win32Exception is
        /// logged. Any other exception shows an error dialog containing its message. Dialogs are
        /// shown without awaiting them.
        /// </summary>
        private void ShowWebPage()
        {
            try
            {
                System.Diagnostics.Process.Start(Resources.Suite_DeviceservicesView_YoutubeTutorials);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.ErrorCode == -2147467259)
                {
                    _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_NoDefaultBrowserFound, Resources.Suite_DeviceServicesView_NoDefaultBrowserFoundCaption, 
                        DialogIcon.Error, DialogButtons.Ok);
                }

                Log.Error(("(Win32Exception) Error while trying to open Youtube tutorials.\nMessage:\n" + ex.Message), ex);
            }
            catch (System.Exception ex)
            {
                _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_ErrorWhileOpenWebpage, "Youtube", ex.Message), Resources.Suite_DeviceServicesView_LicenseErrorOccurred, 
                    DialogIcon.Error, DialogButtons.Ok);
                Log.Error("Error while trying to open Youtube tutorials.\nMessage:\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// The file-access and archive services are resolved from _systemInstances each time the
        /// dialog opens; the dialog is shown without awaiting it.
        /// </summary>
        private void OpenCreateServiceInformationDialog()
        {
            var fileAccess = _systemInstances.Get<IFileAccess>();
            var archive = _systemInstances.Get<IArchive>();
            var dialog = new ServiceRequestInformationViewModel(
                _dialogService,
                _updateManager,
                _projectManager,
                _codesysManager,
                new ServiceRequestInformationView(),
                () => _partNumberList,
                _deviceName,
                fileAccess,
                archive)
            {
                Caption = Resources.Suite_DeviceServicesView_CreateServiceInformationDialogTitle,
                Icon = DialogIcon.CircleMaximize,
                IsCloseButtonVisible = false
            };

            _dialogService.ShowCustomDialogAsync(dialog);
        }


        /// <summary>
        /// Depth-first search over four levels: document lists, their document items, each item's
        /// version lists, and the files inside those lists. The first active entry makes this list
        /// the host content, and the search stops. The lower two levels use Cast, so every item
        /// there must already be of the named type.
        /// </summary>
        private void CheckForActive()
        {
            foreach (var item in Items.OfType<DocumentListFunctionViewModel>())
            {
                if (item.IsActive)
                {
                    _functionHost.SetContent(this, true);
                    return;
                }

                foreach (var itemItem in item.Items.OfType<DocumentItemFunctionViewModel>())
                {
                    if (itemItem.IsActive)
                    {
                        _functionHost.SetContent(this, true);
                        return;
                    }

                    if (itemItem.LanguageVm != null)
                    {
                        foreach (var listItem in itemItem.LanguageVm.Items.Cast<VersionListFunctionViewModel>())
                        {
                            if (listItem.IsActive)
                            {
                                _functionHost.SetContent(this, true);
                                return;
                            }

                            foreach (var fileItem in listItem.Items.Cast<DocumentItemFunctionViewModel>())
                            {
                                if (fileItem.IsActive)
                                {
                                    _functionHost.SetContent(this, true);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches before the base class removes the items, so handlers are released even when
        /// ClearItems is called directly.
        /// </summary>
        public override void ClearItems()
        {
            foreach (var functionViewModel in Items)
            {
                functionViewModel.PropertyChanged -= VmOnPropertyChanged;
            }

            base.ClearItems();
        }


        protected override void Dispose(bool disposing)
        {
        }
    }
}
