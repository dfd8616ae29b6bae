/*
 * Keeps the topology diagram's Items collection and its TopologyGraph in step with the component
 * manager's data model, in both directions. Component manager events are turned into component and
 * connection view models inside SuspendDataModelUpdate, so that ItemCollectionChanged does not
 * send them back to the manager. Edits made on the diagram pass through ItemCollectionChanged into
 * UpdateDatamodelWorkflow runs. The class also provides the diagram's commands for delete, copy
 * and paste, scan, align, zoom and Codesys, builds the context menu from the shared
 * SelectionManager.Instance selection, and accepts products, scanned devices and Codesys devices
 * by drag and drop or by mediator message. Zoom, the view offsets and the linked ScrollViewer hold
 * the viewport state that placement and zoom-to-fit read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Converters;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.ToolSuite.Workflows;
using GongSolutions.Wpf.DragDrop;
using log4net;
using TY = Zallevia.ToolSuite.Properties.Resources;
using Component = Zallevia.ComponentData.Component;
using ScrollViewer = System.Windows.Controls.ScrollViewer;
using Connector = Zallevia.ComponentData.Connector;
using ProductViewModel = Zallevia.ToolSuite.ViewModels.Catalog.ProductViewModel;
using DialogButtons = Zallevia.DialogService.DialogButtons;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;
using ParameterSet = Zallevia.ComponentData.ParameterSet;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Serves as the drop target and the context-menu source for the diagram. Dispose unhooks the
    /// handlers it attached to long-lived objects.
    /// </summary>
    public class TopologyDesignerViewModel : BindableBase, IDropTarget, IHaveContextMenu, IDisposable
    {
        private readonly ILog _logger;
        /// <summary>
        /// Captured from the thread that runs the constructor. Component manager events are
        /// delivered through this context, and ConnectorParametersChanged uses its dispatcher, so
        /// the view model must be built on the UI thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Every activation started by InternalActivateComponent goes through this single runner's
        /// Run. It is created with PreferFairness and DenyChildAttach continuation options.
        /// </summary>
        private readonly SynchronizedTaskRunner _activateComponentRunner = new SynchronizedTaskRunner(defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        private readonly SystemInstances _systemInstances;
        private readonly IComponentManager _componentManager;

        private readonly ClipboardManager _clipboardManager;

        /// <summary>
        /// These evaluators store the last list they saw and its result. The
        /// DeleteSelectedItemsCommand and CreateConnectionsCommand getters reset them, which forces
        /// the next CanExecute to recompute.
        /// </summary>
        private readonly CanExecuteListCommandEvaluator<SelectableTopologyItemViewModelBase> _canExecuteDeleteSelectedItemsEvaluator;
        private readonly CanExecuteListCommandEvaluator<TopologyComponentViewModel> _canExecuteCreateConnectionsEvaluator;

        /// <summary>
        /// Each scan sidebar gets a factory that builds its scan list view model for a scan
        /// function host. OpenScanPopupAsync attaches one of them to the selected component's
        /// popup.
        /// </summary>
        private readonly ScanRightSidebarViewModel _codesysScanRightSidebarViewModel;
        private readonly ScanRightSidebarViewModel _apScanRightSidebarViewModel;
        private readonly ScanRightSidebarViewModel _ioLinkRightSidebarViewModel;

        /// <summary>
        /// Set through the SetImportTargetPoint mediator message. ImportEngineeringComponentsAsync
        /// reads it when it positions each imported component.
        /// </summary>
        private Point _importTargetPoint;

        private double _verticalViewOffset;
        private double _horizontalViewOffset;
        /// <summary>
        /// Declared as object, but CanvasWidth, CanvasHeight, ExecuteAddItemCommand and ZoomToFit
        /// cast it to ScrollViewer whenever it is not null.
        /// </summary>
        private object _linkedScrollViewer;
        private object _linkedZoomElement;
        /// <summary>
        /// A value of 1 means 100 %. ZoomToFit only sets values from 0.1 to 2.
        /// </summary>
        private double _zoom = 1;
        private bool _autoConnect;
        /// <summary>
        /// Incremented once for each TopologyComponentViewModel that OnComponentAdded creates. It
        /// is never reset, so ids keep rising across clears and refreshes.
        /// </summary>
        private int _id;
        /// <summary>
        /// Cleared by the first assignment of LinkedScrollViewer that changes its value. That
        /// assignment also runs the one-time ZoomToFit(true).
        /// </summary>
        private bool _firstLoad = true;
        /// <summary>
        /// True only while SuspendDataModelUpdate runs its action. During that time
        /// ItemCollectionChanged disposes removed items but does not touch the data model.
        /// </summary>
        private bool _datamodelUpdateSuspended;
        private bool _disposed;
        /// <summary>
        /// Exists only between the Start and End states of ComponentManager_ToolCreationProgress. A
        /// DoWork event that arrives without a preceding Start creates it on demand.
        /// </summary>
        private ProgressDialogViewModel _toolCreationProgressViewModel;
        private bool _isContextMenuEnabled = true;

        public ObservableCollection<SelectableTopologyItemViewModelBase> Items { get; } = new();

        /// <summary>
        /// AddSelectedTopologyComponent stores a snapshot of the selection here. OnComponentAdded
        /// reads it to auto-connect the new component to one of those components, then clears it.
        /// </summary>
        public ObservableCollection<SelectableTopologyItemViewModelBase> PreviousSelectedItems { get; set; } = new();

        public TopologyDesignerViewModel(SystemInstances systemInstances)
        {
            _logger = LogManager.GetLogger(typeof(TopologyDesignerViewModel));
            _systemInstances = systemInstances;
            _clipboardManager = new ClipboardManager();
            _componentManager = _systemInstances.ComponentManager;
            Mediator = systemInstances.Mediator;
            // The Usher receives CanvasWidth and CanvasHeight at construction. LinkedScrollViewer
            // is still null and Zoom is 1 at that point, so it gets 19000 / 1 - 200 = 18800 by
            // 10800 / 1 - 200 = 10600.
            PathFinder = new SlotPathFinder(this);
            TopologyGraph = new TopologyGraph(_systemInstances.ComponentManager);
            Usher = new Usher(TopologyGraph, CanvasWidth, CanvasHeight);
            LogicalTopologyGraph = new LogicalTopologyGraph(TopologyGraph);
            CatalogPopupViewModel = new CatalogPopupViewModel(_systemInstances, this, TY.Suite_HeaderAddDevice, cvm => new AddDeviceBehavior(cvm));
            // The replace behavior gets the GetSelectedComponents delegate rather than an array,
            // so it reads the selection at the moment it runs.
            ReplaceDevicePopupViewModel = new CatalogPopupViewModel(_systemInstances, this, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_ReplaceDevice, cvm => new ReplaceDeviceBehavior(cvm, GetSelectedComponents));
            ConnectionFactory = new DiagramConnectionFactory(_componentManager, _systemInstances.SettingsManager);
            _codesysScanRightSidebarViewModel = new ScanRightSidebarViewModel(_systemInstances, (scanFunctionHost) => new CoDeSysScanlistViewModel(_systemInstances, null, scanFunctionHost));
            _apScanRightSidebarViewModel = new ScanRightSidebarViewModel(systemInstances, (scanFunctionHost) => new ApScanListViewModel(systemInstances, null, scanFunctionHost));
            _ioLinkRightSidebarViewModel = new ScanRightSidebarViewModel(systemInstances, (scanFunctionHost) => new IOLinkScanListViewModel(systemInstances, null, scanFunctionHost));

            // A list is deletable only when every item passes DeleteItemCommand.CanExecute. For an
            // empty list All returns true.
            _canExecuteDeleteSelectedItemsEvaluator = new CanExecuteListCommandEvaluator<SelectableTopologyItemViewModelBase>(items =>
                items.All(item => DeleteItemCommand.CanExecute(item)));
            // Returns true as soon as a second component with at least one connector flagged
            // HasValidInstanceData is counted. For example, with A (flagged), B (not flagged) and
            // C (flagged), the count goes 1, 1, 2 and the result is true at C. One component, or
            // none, gives false.
            _canExecuteCreateConnectionsEvaluator = new CanExecuteListCommandEvaluator<TopologyComponentViewModel>(topologyComponents =>
            {
                var sinkConnectors = 0;

                foreach (var topologyComponent in topologyComponents)
                {
                    if (topologyComponent.Component.GetConnectors().Any(con => con.Attributes.HasFlag(ConnectorAttributes.HasValidInstanceData)))
                    {
                        sinkConnectors++;
                    }

                    if (sinkConnectors > 1)
                    {
                        return true;
                    }
                }

                return false;
            });

            CreateNewDiagramCommand = new RelayCommand(ExecuteCreateNewDiagramCommand);
            AddItemCommand = new RelayCommand(ExecuteAddItemCommand);
            AddSelectedItemCommand = new RelayCommand(ExecuteAddSelectedItemCommand);
            DeleteItemCommand = new RelayCommand(ExecuteDeleteItemCommand, CanExecuteDeleteItemCommand);
            // Activation is refused when any selected component is toolless.
            ActivateSelectedItemsCommand = new RelayCommand((o) => ExecuteActivateSelectedItemsCommand(), (o) => !SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().Any((model => model.Component.IsToollessComponent)));
            _deleteSelectedItemsCommand = new RelayCommand(ExecuteDeleteSelectedItemsCommand, CanExecuteDeleteSelectedItemsCommand);
            SelectAllCommand = new RelayCommand(ExecuteSelectAll);
            ClearSelectedItemsCommand = new RelayCommand(ExecuteClearSelectedItemsCommand);
            // Copy and paste start their async workflows without awaiting them.
            // ApplyExceptionHandler receives any failure.
            CopyCommand = new RelayCommand(_ => ExecuteCopyCommandAsync().ApplyExceptionHandler(), CanExecuteCopyCommand);
            // Paste is enabled only while the clipboard manager holds data under the full type
            // name of ClipboardComponentGraphData.
            PasteCommand = new RelayCommand(_ => ExecutePasteCommandAsync().ApplyExceptionHandler(), (o) => _clipboardManager.ContainsData(typeof(ClipboardComponentGraphData).FullName));
            RenameCommand = new RelayCommand(ExecuteRenameCommand);
            // The EtherCAT scan stays disabled until the Codesys manager's InitTask has completed.
            // The AP and IO-Link scans are always enabled.
            EtherCatScanCommand = new RelayCommand(ExecuteEtherCATScanCommand, (p) => systemInstances.CodesysManager.InitTask.IsCompleted);
            ApScanCommand = new RelayCommand(ExecuteApScanCommand, (p) => true);
            IOLinkScanCommand = new RelayCommand(ExecuteIOLinkScanCommand, (p) => true);
            ZoomToFitCommand = new RelayCommand(ExecuteZoomToFitCommand);
            // Align and rearrange both require more than one selected component. Selected
            // connections are not counted.
            AlignCommand = new RelayCommand(ExecuteAlignCommand, (o) => SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().Count() > 1);
            RearrangeCommand = new RelayCommand(ExecuteAutoAlignCommand, (o) => SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().Count() > 1);
            _createConnectionsCommand = new RelayCommand(ExecuteCreateConnectionsCommand, o => CanExecuteCreateConnectionsCommand());
            AutoConnectCommand = new RelayCommand(ExecuteAutoConnectCommand);
            OpenCatalogPopupCommand = new RelayCommand(ExecuteOpenCatalogPopupCommand);
            // Registers with the mediator. The methods below that are marked with
            // MediatorMessageSink name the messages this instance handles.
            systemInstances.Mediator.Register(this);

            // After this, every Add or Remove on Items is forwarded to the data model unless an
            // update is suspended.
            Items.CollectionChanged += ItemCollectionChanged;

            // The events are obtained through _uiContext, and each handler below changes Items and
            // TopologyGraph directly.
            var componentManagerEvents = _componentManager.GetEvents(_uiContext);

            componentManagerEvents.ComponentAdded += (sender, component) => OnComponentAdded(component);
            componentManagerEvents.ComponentRemoved += (sender, component) => OnComponentRemoved(component);
            componentManagerEvents.Cleared += (sender, args) => OnComponentManagerCleared();
            componentManagerEvents.ConnectionAdded += (sender, connection) => OnConnectionAdded(connection);
            componentManagerEvents.ConnectionRemoved += (sender, connection) => OnConnectionRemoved(connection);
            componentManagerEvents.Refreshed += (sender, args) => OnComponentManagerRefreshed();
            // Exceptions raised inside these handlers are reported through EventException and only
            // logged.
            componentManagerEvents.EventException += ComponentManagerEvents_EventException;

            // Drives the modal progress dialog shown while tool instances are created.
            _componentManager.ToolCreationProgress += ComponentManager_ToolCreationProgress;

            _clipboardManager.ClipboardChanged += OnClipboardChanged;

            ShowCodesysMainFormCommand = new RelayCommand(ShowCodesysMainFormAction, CanExecuteShowCodesysMainForm);
            RetrieveCodesysObjectIdAndStartCodesysMain = new RelayCommand(RetrieveCodesysObjectIdAndStartCodesysMainAction, CanExecuteShowCodesysMainForm);
            this.OpenReplaceDevicePopupCommand = new RelayCommand(this.ExecuteOpenReplaceDevicePopup, this.CanExecuteOpenReplaceDevicePopup);

            // On every selection change, connections between selected components are kept
            // selected, and the clipboard may be cleared.
            SelectionManager.Instance.SelectionChanged += SelectionManager_OnSelectionChanged;
        }

        /// <summary>
        /// Rebuilt on every read from the components selected at that moment, so the menu always
        /// matches the current selection.
        /// </summary>
        public IList<ContextMenuItemBaseViewModel> ContextMenuItems
        {
            get
            {
                var contextMenuItems = CreateContextMenuForTools(SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().ToList());
                return contextMenuItems;
            }
        }

        /// <summary>
        /// Static because it reads only the shared selection singleton. Items that are not
        /// components are filtered out.
        /// </summary>
        private static SuiteComponent[] GetSelectedComponents()
        {
            return SelectionManager.Instance.SelectedItems.Safe().OfType<TopologyComponentViewModel>().Select(tc => tc.Component).ToArray();
        }

        #region IDropTarget Members

        public void DropHint(IDropHintInfo dropHintInfo)
        {
        }

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Only products, scanned devices and non-empty sequences of Codesys device wrappers get
        /// the Copy effect. For any other data Effects is left unchanged.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            if (dropInfo.Data is ProductViewModel || dropInfo.Data is Device || (dropInfo.Data is IEnumerable<CodesysDeviceWrapper> wrappers && wrappers.Any()))
            {
                dropInfo.Effects = DragDropEffects.Copy;
            }
        }

        public void DragLeave(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// The drop position is divided by Zoom to get canvas units before the offset is applied.
        /// For example, a drop at (300, 150) at zoom 1.5 becomes (200, 100) and then (170, 70).
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            // Adjust for topology icon size to make product icon overlay with it
            var dropPoint = new Point(dropInfo.DropPosition.X / Zoom - 30, dropInfo.DropPosition.Y / Zoom - 30);
            if (dropInfo.Data is ProductViewModel productViewModel)
            {
                // A product drop is handed to the catalog's own DropCommand as a tuple of the
                // product, false and the drop point.
                productViewModel.Catalog.DropCommand.Execute((productViewModel, false, dropPoint));
            }
            else if (dropInfo.Data is Device device)
            {
                // The scanned-device drop is counted in telemetry as a drag and drop before the
                // import starts.
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabScanAddDevice, new Dictionary<string, string>
                {
                    { "InsertionType", "DragAndDrop" },
                    { "AddedDeviceType", device.DeviceType }
                });

                // Calls the same handler as the AddIDeviceToComponents mediator message, with the
                // position marked as not set intentionally.
                AddIDeviceToComponents((device, false, dropPoint));
            }
            else if (dropInfo.Data is IEnumerable<CodesysDeviceWrapper> wrappers)
            {
                AddCoDeSysDevicesToProject(wrappers, false, dropPoint);
            }
        }

        /// <summary>
        /// Clears the selection and both catalog popups. It then zooms to fit only when a real
        /// ScrollViewer is linked, because ZoomToFit casts the linked object.
        /// </summary>
        public void Reset()
        {
            SelectionManager.Instance.ClearSelection(this);
            CatalogPopupViewModel.Reset();
            ReplaceDevicePopupViewModel.Reset();
            if (!(LinkedScrollViewer is System.Windows.Controls.ScrollViewer))
            {
                return;
            }

            // Passing true caps the fitted zoom at 100 %.
            ExecuteZoomToFitCommand(true);
        }
        /// <summary>
        /// Track an event for connection creation between devices.
        /// </summary>
        /// <param name="sourceComponentConnectorViewModel">Component connector of the source device.</param>
        /// <param name="targetComponentConnectorViewModel">Component connector of the target device.</param>
        public void TrackEvent(TopologyComponentConnectorViewModel sourceComponentConnectorViewModel, TopologyComponentConnectorViewModel targetComponentConnectorViewModel)
        {
            // Either connector, or its component, may be missing. In that case no telemetry event
            // is sent.
            var sourceComponent = (SuiteComponent)sourceComponentConnectorViewModel?.Connector?.Component;
            var targetComponent = (SuiteComponent)targetComponentConnectorViewModel?.Connector?.Component;

            if (sourceComponent == null || targetComponent == null)
            {
                return;
            }

            // Nothing is tracked when there is no telemetry manager. The order codes may be null
            // when a component lacks a main engineering component or product.
            _systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.TopologyEditorWorkspaceDeviceManualConnection, new Dictionary<string, string>()
            {
                { "ConnectionType", "Manual" },
                { "SourceDeviceType", sourceComponent.MainEngineeringComponent?.Product?.OrderCode },
                { "TargetDeviceType", targetComponent.MainEngineeringComponent?.Product?.OrderCode },
            });
        }
        #endregion

        /// <summary>
        /// IsDragInProgress stays true until OnDoneDraggingMessage clears it.
        /// </summary>
        public void OnStartDraggingMessage(TopologyComponentViewModelBase sender)
        {
            IsDragInProgress = true;
        }

        /// <summary>
        /// Takes the dragged item's position as released, before any snapping. It then snaps all
        /// selected items in order of Left and then Top. remainingItems holds the moved items not
        /// yet snapped and is passed to each snap call.
        /// </summary>
        public void OnDoneDraggingMessage(TopologyComponentViewModelBase item)
        {
            var previousLeft = item.Left;
            var previousTop = item.Top;

            var movedItems = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>()
                .OrderBy(i => i.Left)
                .ThenBy(i => i.Top)
                .ToList();

            var remainingItems = new List<TopologyComponentViewModelBase>();
            remainingItems.AddRange(movedItems);

            foreach (var movedItem in movedItems)
            {
                Usher.SnapToNearest(movedItem, Items, remainingItems);
                movedItem.IsMoving = false;
                remainingItems.Remove(movedItem);
            }

            // If snapping leaves the dragged item where it was released, the gesture counts as a
            // click and the item is selected. Otherwise ItemMoved reports every moved item.
            if (previousTop == item.Top && previousLeft == item.Left)
            {
                SelectionManager.Instance.SelectItem(this, item);
            }
            else
            {
                ItemMoved?.Invoke(this, movedItems);
            }

            // The context menu is enabled again and the drag flag cleared on both branches.
            IsContextMenuEnabled = true;
            IsDragInProgress = false;
        }

        /// <summary>
        /// Only unselected components leave edit mode. A selected component keeps its editing
        /// state.
        /// </summary>
        public void DeactivateEditMode()
        {
            foreach (var component in Items.OfType<TopologyComponentViewModel>().Where(it => !it.IsSelected))
            {
                component.DeactivateEditMode();
            }
        }

        public void RearrangeItem(TopologyComponentViewModel topologyComponentViewModel)
        {
            // Passing null as the remaining list snaps this one component against all Items.
            Usher.SnapToNearest(topologyComponentViewModel, Items, null);
        }

        #region DataContext

        private CatalogPopupViewModel _catalogPopupViewModel;

        public ICommand CreateNewDiagramCommand { get; }
        public ICommand AddItemCommand { get; }
        public ICommand AddSelectedItemCommand { get; }
        public ICommand DeleteItemCommand { get; }
        public ICommand ActivateSelectedItemsCommand { get; }
        private readonly RelayCommand _deleteSelectedItemsCommand;

        /// <summary>
        /// Each read of the command resets the evaluator, so a binding that rereads the command
        /// gets a freshly computed CanExecute for the current selection.
        /// </summary>
        public ICommand DeleteSelectedItemsCommand
        {
            get
            {
                _canExecuteDeleteSelectedItemsEvaluator.Reset();
                return _deleteSelectedItemsCommand;
            }
        }
        public ICommand SelectAllCommand { get; }
        public ICommand ClearSelectedItemsCommand { get; }
        public ICommand CopyCommand { get; }
        public ICommand PasteCommand { get; }
        public ICommand RenameCommand { get; }
        public ICommand EtherCatScanCommand { get; }
        public ICommand ApScanCommand { get; }
        public ICommand IOLinkScanCommand { get; }
        public ICommand ZoomToFitCommand { get; }
        public ICommand AlignCommand { get; }
        public ICommand RearrangeCommand { get; }
        private readonly RelayCommand _createConnectionsCommand;

        public ICommand CreateConnectionsCommand
        {
            get
            {
                // Same reset-on-read pattern as DeleteSelectedItemsCommand.
                _canExecuteCreateConnectionsEvaluator.Reset();
                return _createConnectionsCommand;
            }
        }
        public ICommand AutoConnectCommand { get; }
        public ICommand OpenCatalogPopupCommand { get; }

        /// <summary>
        /// SetProperty returns false when the value is unchanged, and then nothing else happens.
        /// The first real change also fits the diagram with the zoom capped at 100 %.
        /// </summary>
        public object LinkedScrollViewer
        {
            get => _linkedScrollViewer;
            set
            {
                if (!SetProperty(ref _linkedScrollViewer, value))
                {
                    return;
                }

                if (_firstLoad)
                {
                    ZoomToFit(true);
                    _firstLoad = false;
                }
            }
        }

        /// <summary>
        /// Canvas size in unscaled units. The 200 is subtracted as a margin. For example, an extent
        /// of 4000 at zoom 2 gives 4000 / 2 - 200 = 1800. Without a scroll viewer the base width is
        /// 19000.
        /// </summary>
        public double CanvasWidth => (LinkedScrollViewer == null ? 19000 : ((ScrollViewer)LinkedScrollViewer).ExtentWidth) / Zoom - 200;

        /// <summary>
        /// Computed like CanvasWidth, with a base height of 10800 when no scroll viewer is linked.
        /// </summary>
        public double CanvasHeight => (LinkedScrollViewer == null ? 10800 : ((ScrollViewer)LinkedScrollViewer).ExtentHeight) / Zoom - 200;

        public event EventHandler ZoomToFitExecuted;
        public event EventHandler OnCreateConnectionsEvent;

        public object LinkedZoomElement { get => _linkedZoomElement; set => SetProperty(ref _linkedZoomElement, value); }
        public CatalogPopupViewModel ReplaceDevicePopupViewModel { get; }
        public CatalogPopupViewModel CatalogPopupViewModel { get => _catalogPopupViewModel; set => SetProperty(ref _catalogPopupViewModel, value); }

        /// <summary>
        /// Uses an exact double comparison, so a notification is raised only when the value
        /// actually changes.
        /// </summary>
        public double Zoom
        {
            get => _zoom;
            set
            {
                if (_zoom == value)
                {
                    return;
                }

                _zoom = value;
                OnPropertyChanged(nameof(Zoom));
            }
        }

        public double VerticalViewOffset
        {
            get => _verticalViewOffset;
            set => SetProperty(ref _verticalViewOffset, value);
        }

        public double HorizontalViewOffset
        {
            get => _horizontalViewOffset;
            set => SetProperty(ref _horizontalViewOffset, value);
        }

        public IPathFinder PathFinder { get; }

        public Usher Usher { get; }

        public bool IsDragInProgress { get; private set; }
        public IMediator Mediator { get; }

        public event EventHandler<List<TopologyComponentViewModelBase>> ItemMoved;

        public bool IsContextMenuEnabled
        {
            get => _isContextMenuEnabled;
            set => SetProperty(ref _isContextMenuEnabled, value);
        }

        public IConnectionFactory ConnectionFactory { get; }
        public LogicalTopologyGraph LogicalTopologyGraph { get; }
        public bool KeepRightSidebarSelection { get; set; }
        public TopologyGraph TopologyGraph { get; }

        /// <summary>
        /// Unlike the other properties, this one raises PropertyChanged even when the value is
        /// unchanged.
        /// </summary>
        public bool AutoConnect
        {
            get => _autoConnect;
            set
            {
               _autoConnect = value;
                OnPropertyChanged(nameof(AutoConnect));
            }
        }
        #endregion

        /// <summary>
        /// Empties the selection and then the diagram items. The topology graph is not changed
        /// here.
        /// </summary>
        private void ExecuteCreateNewDiagramCommand(object parameter)
        {
            SelectionManager.Instance.ClearSelection(this);
            Items.Clear();
        }

        /// <summary>
        /// Adds a view model to the diagram. Items.Add triggers ItemCollectionChanged, which pushes
        /// new connections to the data model unless updates are suspended, so callers that mirror
        /// manager events wrap this call in SuspendDataModelUpdate.
        /// </summary>
        private void ExecuteAddItemCommand(object parameter)
        {
            if (parameter is SelectableTopologyItemViewModelBase item)
            {
                item.Parent = this;

                if (item is TopologyComponentViewModelBase topologyComponentItem)
                {
                    // Without a scroll viewer, the free spot is searched across the whole canvas.
                    if (LinkedScrollViewer == null)
                    {
                        var topologyViewport = new Rect()
                        {
                            X = 0,
                            Y = 0,
                            Width = CanvasWidth,
                            Height = CanvasHeight
                        };
                        Usher.SnapToNearestInViewport(topologyComponentItem, topologyViewport, Items);
                    }
                    else
                    {
                        // The visible viewport is converted to canvas units. For example, offsets
                        // (600, 300), zoom 2 and a viewport of 1000 by 800 give the rectangle
                        // (300, 150, 500, 400).
                        var topologyViewport = new Rect()
                        {
                            X = HorizontalViewOffset / Zoom,
                            Y = VerticalViewOffset / Zoom,
                            Width = ((ScrollViewer)LinkedScrollViewer).ViewportWidth / Zoom,
                            Height = ((ScrollViewer)LinkedScrollViewer).ViewportHeight / Zoom
                        };
                        Usher.SnapToNearestInViewport(topologyComponentItem, topologyViewport, Items);
                    }

                    // ItemMoved is raised with the newly placed component before the component is
                    // added to Items.
                    ItemMoved?.Invoke(this, new() { topologyComponentItem });
                }

                Items.Add(item);
            }

            if (parameter is TopologyComponentViewModel topologyComponent)
            {
                // Components become graph vertices. Connections become edges and are also listed
                // on both endpoint components.
                TopologyGraph.Add(topologyComponent);
            }
            else if (parameter is TopologyConnectionViewModel connection)
            {
                // The sink connector view model must be a TopologyComponentConnectorViewModel. Any
                // other type makes this cast throw.
                TopologyGraph.Add(connection.SourceConnectorViewModel.DataItem, ((TopologyComponentConnectorViewModel)connection.SinkConnectorViewModel).DataItem, connection);

                connection.SourceConnectorViewModel.DataItem.Connections.Add(connection);
                ((TopologyComponentConnectorViewModel)connection.SinkConnectorViewModel).DataItem.Connections.Add(connection);
            }
        }

        private void ExecuteAddSelectedItemCommand(object parameter)
        {
            // Adds an item only when the selection manager reports a single selected item.
            if (SelectionManager.Instance.TryGetSingleSelectedItem<object>(out var item))
            {
                AddItemCommand.Execute(item);
            }
        }

        /// <summary>
        /// Does not remove a component's connections. Callers such as
        /// ExecuteDeleteSelectedItemsCommand and OnComponentManagerCleared delete those connections
        /// first.
        /// </summary>
        private void ExecuteDeleteItemCommand(object parameter)
        {
            if (parameter is TopologyComponentViewModel component)
            {
                if (component.IsSelected)
                {
                    SelectionManager.Instance.DeselectItem(this, component);
                }

                TopologyGraph.Remove(component);
                // Deleting any component also empties the clipboard.
                _clipboardManager.ClearClipboard();
            }

            if (parameter is TopologyConnectionViewModel connection)
            {
                var sourceComponentConnectorViewModel = connection.SourceConnectorViewModel;
                var sinkComponentConnectorViewModel = (TopologyComponentConnectorViewModel)connection.SinkConnectorViewModel;

                // The connection is detached from both endpoint components before its graph edge
                // is removed.
                if (sourceComponentConnectorViewModel.ComponentViewModel.Connections.Contains(connection))
                {
                    sourceComponentConnectorViewModel.ComponentViewModel.Connections.Remove(connection);
                }

                if (sinkComponentConnectorViewModel.ComponentViewModel.Connections.Contains(connection))
                {
                    sinkComponentConnectorViewModel.ComponentViewModel.Connections.Remove(connection);
                }

                TopologyGraph.Remove(connection);
            }

            // Removing the item from Items disposes it and, unless updates are suspended, removes
            // it from the data model.
            if (parameter is SelectableTopologyItemViewModelBase selectableTopologyItem)
            {
                Items.Remove(selectableTopologyItem);
            }
        }

        /// <summary>
        /// A component is deletable only if it is idle, the manager allows its removal, and every
        /// connection reachable through its linked network is deletable. A connection is checked
        /// through its whole network in the same way. Any other parameter is always deletable.
        /// </summary>
        private bool CanExecuteDeleteItemCommand(object parameter)
        {
            bool CanDelete(IEnumerable<TopologyConnectionViewModel> connections)
            {
                // Connection view models without a model connection count as deletable. The others
                // must be idle, removable, and have no busy source or target component.
                return connections.Select(c => c.Connection).All(c =>
                    c == null
                    || (!c.IsBusy
                        && _componentManager.CanRemoveConnection(c) == ConnectionResult.Success
                        && c.SourceComponent?.IsBusy != true
                        && c.TargetComponent?.IsBusy != true));
            }

            if (parameter is TopologyComponentViewModel component)
            {
                if (component.IsBusy || _componentManager.CanRemoveComponent(component.Component) != ComponentResult.Ok)
                {
                    return false;
                }

                return CanDelete(CollectLinkedConnections(component.Connections));
            }

            if (parameter is TopologyConnectionViewModel connection)
            {
                return CanDelete(CollectLinkedConnections(new[] { connection }));
            }

            return true;
        }

        private void ExecuteActivateSelectedItemsCommand()
        {
            var components = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().Select(d => d.Component);
            // Passing false keeps the UI step, so a tab is added for each activated component.
            InternalActivateComponent(components, false).ApplyExceptionHandler();
        }

        /// <summary>
        /// When components are selected, a confirmation dialog names the single device or gives the
        /// count. A dialog result of 1 ends the command without deleting anything.
        /// </summary>
        private void ExecuteDeleteSelectedItemsCommand(object parameter)
        {
            if (SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().Any())
            {
                var selectedItems = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().Count();

                if (selectedItems == 1)
                {
                    var selectedItem = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().First();
                    if (_systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeleteDeviceMessage, selectedItem.Name), Resources.Suite_DeleteDevice_Caption, DialogIcon.Question, Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons).ResultEx() == 1)
                    {
                        return;
                    }
                }
                else
                {
                    if (_systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeleteDevicesMessage, selectedItems), Resources.Suite_DeleteDevice_Caption, DialogIcon.Question, Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons).ResultEx() == 1)
                    {
                        return;
                    }
                }
            }

            // Works on a copy because the steps below add connections to the live selection.
            var items = SelectionManager.Instance.SelectedItems.ToList(); // copy the selection to avoid potential selection changes - in this loop

            // Include connections in the selection if they are connected to 2 selected devices that will be removed
            foreach (var item in Items.Where(i => !i.IsSelected).OfType<TopologyConnectionViewModelBase>())
            {
                // An unselected connection is added to the selection when its source component or
                // its sink component is in the snapshot.
                if (!items.Contains(item.SourceConnectorViewModel.DataItem))
                {
                    if (item.SinkConnectorViewModel is not TopologyComponentConnectorViewModel toolConnector
                        || !items.Contains(toolConnector.DataItem))
                    {
                        continue;
                    }
                }

                SelectionManager.Instance.AddItemToSelection(this, item);
            }

            // refreshItemsToRemove is a read-only view over the same list, so it also shows the
            // items added below. The list is filled in order: deletable selected connections
            // first, then every in and out edge of each selected component, then deletable
            // components. This order detaches connections before their components.
            var itemsToRemove = new List<SelectableTopologyItemViewModelBase>();
            var refreshItemsToRemove = new ReadOnlyCollection<SelectableTopologyItemViewModelBase>(itemsToRemove);
            itemsToRemove.AddRange(items
                .Where(item => item is TopologyConnectionViewModelBase)
                .Where(DeleteItemCommand.CanExecute));

            //add connections
            foreach (var item in items.OfType<TopologyComponentViewModel>())
            {
                var graphComponent = TopologyGraph.GetComponent(item.Component);

                if (graphComponent != null)
                {
                    TopologyGraph.TryGetOutEdges(graphComponent, out var outEdges);

                    TopologyGraph.TryGetInEdges(graphComponent, out var inEdges);

                    foreach (var c in outEdges.Safe().Concat(inEdges.Safe()).Select(e => e.ViewModel))
                    {
                        if (!itemsToRemove.Contains(c))
                        {
                            itemsToRemove.Add(c);
                        }
                    }
                }
            }

            itemsToRemove.AddRange(items
                .Where(item => item is not TopologyConnectionViewModelBase)
                .Where(DeleteItemCommand.CanExecute));

            // Removes everything from the data model in a single workflow and waits for it before
            // any view model is deleted.
            OnDeletingSelectedItems(refreshItemsToRemove);

            // Intersect skips items that are no longer in Items, and ToArray is needed because
            // each delete changes Items. Each removal triggers RemoveItemsFromDataModel again,
            // which skips entries the manager no longer has.
            foreach (var item in itemsToRemove.Intersect(Items).ToArray())
            {
                DeleteItemCommand.Execute(item);
            }

            // Reconciles connection selection with the components that are still selected.
            AddConnectionsToSelectedComponents();
        }

        private void ExecuteSelectAll(object parameter)
        {
            SelectionManager.Instance.AddItemsToSelection(this, Items);
        }

        /// <summary>
        /// Deletion is disabled while the right sidebar has focus, which keeps the diagram from
        /// handling the delete there.
        /// </summary>
        private bool CanExecuteDeleteSelectedItemsCommand(object parameter)
        {
            if (_systemInstances.MainNavigator.WorkSpaceViewModel.IsRightSidebarFocused)
            {
                return false;
            }

            return _canExecuteDeleteSelectedItemsEvaluator.CanExecute(SelectionManager.Instance.SelectedItems.ToList());
        }

        private void ExecuteClearSelectedItemsCommand(object parameter)
        {
            SelectionManager.Instance.ClearSelection(this);
        }

        private async Task ExecuteCopyCommandAsync()
        {
            _logger.Info("CopyTopologyComponent");
            _logger.Debug("Entered Copy");

            // Converts the selected view models into component and connection models for the copy
            // workflow.
            var (components, connections) = SelectionManager.Instance.SelectedItems.ToModel(_systemInstances.ComponentManager);

            var workflow = new CopyWorkflow(
                _systemInstances.ComponentManager,
                _systemInstances.ServiceLocator,
                _clipboardManager,
                _systemInstances.ProductInstallationHelper,
                components,
                connections
            );

            // A failure of the workflow is logged and not rethrown, so FocusMainDiagram is always
            // sent.
            try
            {
                await workflow.ExecuteAsync();
            }
            catch (Exception ex)
            {
                // A cancelled or failed copy is logged; the diagram gets focus back either way.
                _logger.Error("Copy of the selected components failed", ex);
            }

            _systemInstances.Mediator.NotifyColleagues("FocusMainDiagram", true);

            _logger.Debug("Leave Copy");
        }

        /// <summary>
        /// Returns false for an empty selection, because All is true for an empty sequence, and for
        /// a selection of plain connections only. It also returns false when any selected component
        /// is toolless or busy, or any selected connection is busy.
        /// </summary>
        private bool CanExecuteCopyCommand(object obj)
        {
            if (SelectionManager.Instance.SelectedItems.All(x => x.GetType() == typeof(TopologyConnectionViewModel)))
            {
                return false;
            }

            foreach (var item in SelectionManager.Instance.SelectedItems)
            {
                if (item is TopologyComponentViewModel component)
                {
                    if (component.Component.IsToollessComponent || component.IsBusy)
                    {
                        return false;
                    }
                }

                if (item is TopologyConnectionViewModel connection && connection.IsBusy)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Takes a snapshot of Items before pasting. Every item present after the await that was
        /// not there before is added to the selection.
        /// </summary>
        private async Task ExecutePasteCommandAsync()
        {
            _logger.Info("PasteTopologyComponent (Clipboard)");

            var workflow = new PasteWorkflow(_systemInstances.ComponentManager, _clipboardManager, _systemInstances.SettingsManager);

            var oldItems = Items.ToHashSet();

            await workflow.ExecuteAsync();

            var newItems = Items.Where(i => !oldItems.Contains(i));

            SelectionManager.Instance.AddItemsToSelection(this, newItems);
            _systemInstances.Mediator.NotifyColleagues("FocusMainDiagram", true);
            // The paste telemetry event counts the selected components at this point.
            TrackEvent();
        }

        private void ExecuteRenameCommand(object sender)
        {
            // Starts renaming only when exactly one component is selected.
            if (SelectionManager.Instance.TryGetSingleSelectedItem<TopologyComponentViewModel>(out var selectedDevice))
            {
                selectedDevice.BeginRename();
            }
        }

        private void ExecuteEtherCATScanCommand(object sender)
        {
            // Only the EtherCAT scan keeps the popup open while scanning runs.
            OpenScanPopupAsync(_codesysScanRightSidebarViewModel, keepPopupOpenDuringScanning: true).ApplyExceptionHandler();
        }

        private void ExecuteApScanCommand(object sender)
        {
            OpenScanPopupAsync(_apScanRightSidebarViewModel).ApplyExceptionHandler();
        }

        private void ExecuteIOLinkScanCommand(object sender)
        {
            OpenScanPopupAsync(_ioLinkRightSidebarViewModel).ApplyExceptionHandler();
        }
        
        /// <summary>
        /// Uses the first selected item, and only if it is a component. It returns when that
        /// component's scan popup is already open.
        /// </summary>
        private async Task OpenScanPopupAsync(ScanRightSidebarViewModel scanRightSidebarViewModel, bool keepPopupOpenDuringScanning = false)
        {
            var selectedComponentVm = SelectionManager.Instance.SelectedItems != null && SelectionManager.Instance.SelectedItemsCount > 0 ? SelectionManager.Instance.SelectedItems.FirstOrDefault() as TopologyComponentViewModel : null;
            var scanPopupViewModel = selectedComponentVm?.ScanPopupViewModel;

            if (selectedComponentVm == null || scanPopupViewModel.IsPopupOpen)
            {
                return;
            }

            var connectionString = selectedComponentVm.Component.ConnectionString;
            // An empty or whitespace connection string shows an information dialog, and no scan is
            // started.
            if (string.IsNullOrWhiteSpace(connectionString.Value))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    Resources.Suite_DeviceNotYetConfiguredNoScanPossible,
                    Resources.Suite_Error,
                    DialogIcon.Information,
                    DialogButtons.Ok);
                return;
            }
            // The connection string must parse as an IP address. Host names are rejected with a
            // dialog that shows the value.
            if (!IPAddress.TryParse(selectedComponentVm.Component.ConnectionString.Value, out _))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_InvalidHostAddress, selectedComponentVm.Component.ConnectionString.Value),
                    Resources.Suite_Error,
                    DialogIcon.Information,
                    DialogButtons.Ok);
                return;
            }

            // The popup receives the sidebar, the current zoom and the keep-open flag before it is
            // opened.
            scanPopupViewModel.ScanViewModel = scanRightSidebarViewModel;
            scanPopupViewModel.Zoom = Zoom;
            scanPopupViewModel.PopupStaysOpen = keepPopupOpenDuringScanning;
            scanPopupViewModel.IsPopupOpen = true;

            // PopupStaysOpen is reset in finally, so the flag is false whether the scan completes
            // or throws.
            try
            {
                await scanRightSidebarViewModel.SubDeviceScanOnceAsync(selectedComponentVm.Component);
            }
            finally
            {
                scanPopupViewModel.PopupStaysOpen = false;
            }
        }

        /// <summary>
        /// Only a boolean parameter sets the 100 % cap. Any other parameter fits without a cap.
        /// ZoomToFitExecuted is raised after the fit.
        /// </summary>
        private void ExecuteZoomToFitCommand(object parameter)
        {
            var defaultZoom = false;

            if (parameter is bool zoomToDefault)
            {
                defaultZoom = zoomToDefault;
            }

            ZoomToFit(defaultZoom);

            ZoomToFitExecuted?.Invoke(this, EventArgs.Empty);
        }

        private void ExecuteAlignCommand(object parameter)
        {
            var topologyComponents = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().ToList();

            if (!topologyComponents.Any())
            {
                return;
            }

            // Directions other than top, bottom, left and right fall through the switch and do
            // nothing.
            var direction = parameter as string;

            if (direction == null)
            {
                return;
            }

            switch (direction)
            {
                case "top":
                    Usher.TopAlignComponents(topologyComponents, Items);
                    break;

                case "bottom":
                    Usher.BottomAlignComponents(topologyComponents, Items);
                    break;

                case "left":
                    Usher.LeftAlignComponents(topologyComponents, Items);
                    break;

                case "right":
                    Usher.RightAlignComponents(topologyComponents, Items);
                    break;
            }
        }

        /// <summary>
        /// The telemetry event is sent before the empty-diagram check. The command collects the
        /// connected graph group of each selected component.
        /// </summary>
        private void ExecuteAutoAlignCommand(object obj)
        {
            _systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.TopologyEditorWorkspaceAutoAlign);

            if (!Items.Any())
            {
                return;
            }

            var toolsOnDiagram = Items.OfType<TopologyComponentViewModel>().Where(c => c.IsSelected).ToList();
            var componentsToAlign = TopologyGraph.GetGraphComponents(toolsOnDiagram.First()).ToList();
            foreach (var component in toolsOnDiagram)
            {
                // A selected component that an earlier group already covers is skipped, so its
                // group is not added again.
                if (componentsToAlign.Select(c => c.ViewModel).Contains(component))
                {
                    continue;
                }

                componentsToAlign.AddRange(TopologyGraph.GetGraphComponents(component));
            }

            // If the groups reach unselected components, the user is asked synchronously. Only a
            // result of 4 widens the alignment to the whole groups and selects them. Any other
            // result aligns just the selection.
            if (componentsToAlign.Select(c => c.ViewModel).Except(toolsOnDiagram).Any())
            {
                var showConfirmMessage = _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_AutoAlignMessage,
                    Resources.Suite_AutoAlignCaption,
                    DialogIcon.Question, Zallevia.Suite.Design.DialogButtons.YesNoDialogButtons);
                showConfirmMessage.WaitEx();

                if (showConfirmMessage.Result == 4)
                {
                    toolsOnDiagram = componentsToAlign.Select(c => c.ViewModel).ToList();
                    SelectionManager.Instance.AddItemsToSelection(this, toolsOnDiagram);
                }
            }

            // Blocks until the alignment finishes. Afterwards every connection recomputes its
            // points from the moved components.
            Usher.AutoAlignComponentsAsync(toolsOnDiagram, Items).WaitEx();
            foreach (var connectionToModelViewModel in Items.OfType<TopologyConnectionViewModelBase>())
            {
                connectionToModelViewModel.UpdateConnectionPoints();
            }

            // Passes its own parameter on, so the zoom is capped only when a boolean true was
            // given.
            ExecuteZoomToFitCommand(obj);
        }

        /// <summary>
        /// Replaces each selected connection with every linked connection of the same Type, traced
        /// through CollectLinkedConnections.
        /// </summary>
        private void ExecuteSelectNetworkCommand(object obj)
        {
            var items = SelectionManager.Instance.SelectedItems.OfType<TopologyConnectionViewModel>().ToList();
            SelectionManager.Instance.DeselectItems(this, items);

            foreach (var connection in items)
            {
                SelectLinkedConnections(new() { connection }, connection.Type);
            }
        }

        private void ExecuteCreateConnectionsCommand(object parameter)
        {
            // Only raises OnCreateConnectionsEvent. The connections themselves are created by its
            // subscribers.
            OnCreateConnectionsEvent?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteCreateConnectionsCommand()
        {
            return _canExecuteCreateConnectionsEvaluator.CanExecute(SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().ToList());
        }

        /// <summary>
        /// Telemetry records the state that AutoConnect is about to take, so the negation happens
        /// before the toggle.
        /// </summary>
        private void ExecuteAutoConnectCommand(object a)
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceAutoConnect, new Dictionary<string, string>
            {
                { "IsActive", (!AutoConnect).ToString() }
            });
            AutoConnect = !AutoConnect;
        }

        private void ExecuteOpenCatalogPopupCommand(object obj)
        {
            CatalogPopupViewModel.IsPopupOpen = true;
        }

        #region CallBacks

        private void OnDeletingSelectedItems(ReadOnlyCollection<SelectableTopologyItemViewModelBase> items)
        {
            RemoveItemsFromDataModel(items);
        }

        #endregion CallBacks

        /// <summary>
        /// Sets Zoom and both offsets so that all components and connection points fit the
        /// viewport. A ScrollViewer must be linked, because it is cast without a check.
        /// </summary>
        private void ZoomToFit(bool defaultZoom)
        {
            var toolsOnDiagram = Items.Where(i => i is TopologyComponentViewModel).Cast<TopologyComponentViewModel>().ToList();
            var connectionModelViewModels = Items.Where(i => i is TopologyConnectionViewModel).Cast<TopologyConnectionViewModel>().ToList();

            // An empty diagram resets the zoom to 1 and centres the view. The extent is divided by
            // the zoom in effect before the reset. For example, an extent of 19000 by 10800 at
            // zoom 1 with a viewport of 1900 by 1080 gives offsets 8550 and 4860.
            if (toolsOnDiagram.Count == 0)
            {
                var viewPortHeight = ((ScrollViewer)LinkedScrollViewer).ViewportHeight;
                var viewPortWidth = ((ScrollViewer)LinkedScrollViewer).ViewportWidth;
                var extendedWidth = ((ScrollViewer)LinkedScrollViewer).ExtentWidth / Zoom;
                var extendedHeight = ((ScrollViewer)LinkedScrollViewer).ExtentHeight / Zoom;
                Zoom = 1;
                VerticalViewOffset = (extendedHeight - viewPortHeight) / 2;
                HorizontalViewOffset = (extendedWidth - viewPortWidth) / 2;
                return;
            }

            const double padding = 30;

            // find bounding rectangle of all tools on diagram
            double minX = double.MaxValue, minY = double.MaxValue, maxY = 0, maxX = 0;
            foreach (var tool in toolsOnDiagram)
            {
                minX = Math.Min(minX, tool.Left);
                minY = Math.Min(minY, tool.Top);
                maxY = Math.Max(maxY, tool.Top + tool.Height);
                maxX = Math.Max(maxX, tool.Left + tool.Width);
            }

            // find bounding rectangle of all connection points
            foreach (var connection in connectionModelViewModels)
            {
                if (connection.ConnectionPoints == null)
                {
                    continue;
                }

                foreach (var cp in connection.ConnectionPoints)
                {
                    minX = Math.Min(minX, cp.X);
                    minY = Math.Min(minY, cp.Y);
                    maxY = Math.Max(maxY, cp.Y);
                    maxX = Math.Max(maxX, cp.X);
                }
            }

            // The padding shifts the centre by 30 units in both directions.
            var centerX = (maxX + minX) / 2 + padding;
            var centerY = (maxY + minY) / 2 + padding;

            var width = maxX - minX;
            var height = maxY - minY;

            // Fits the bounds into the viewport. For example, a viewport of 1200 by 800 and bounds
            // of 2400 by 1000 give 0.5 and 0.8, so zoom becomes 50.
            var widthZoom = ((ScrollViewer)LinkedScrollViewer).ViewportWidth / width;
            var heightZoom = ((ScrollViewer)LinkedScrollViewer).ViewportHeight / height;
            var zoom = (int)(100 * Math.Min(widthZoom, heightZoom));

            // Ensure we don't violate min and max zoom
            zoom = Math.Min(200, zoom);
            zoom = Math.Max(10, zoom);

            // With defaultZoom set, a fitted zoom above 100 is reduced to exactly 1. Lower values
            // are used as they are.
            if (defaultZoom && zoom > 100)
            {
                // Zoom max is 100%
                Zoom = 1;
            }
            else
            {
                Zoom = zoom / 100d;
            }

            // When even 10 % cannot show everything, the view is aligned to the top-left corner of
            // the bounds instead of being centred. For example, bounds 15000 wide in a viewport
            // 1200 wide give 0.08.
            if (widthZoom < 0.1 || heightZoom < 0.1)
            {
                HorizontalViewOffset = minX * Zoom;
                VerticalViewOffset = minY * Zoom;
            }
            else
            {
                // Centres the view. Continuing the example above with minX 100 and maxX 2500:
                // centerX is 1300 + 30 = 1330, and 1330 * 0.5 - 600 gives a horizontal offset of
                // 65.
                var controlHalfWidth = ((ScrollViewer)LinkedScrollViewer).ViewportWidth / 2;
                var controlHalfHeight = ((ScrollViewer)LinkedScrollViewer).ViewportHeight / 2;

                HorizontalViewOffset = centerX * Zoom - controlHalfWidth;
                VerticalViewOffset = centerY * Zoom - controlHalfHeight;
            }
        }

        /// <summary>
        /// For every connection of a selected component, the connection is selected when the view
        /// models of both its source and target, found in Items by component Id, are selected.
        /// Otherwise it is deselected. All changes are applied in one UpdateSelection call.
        /// </summary>
        private void AddConnectionsToSelectedComponents()
        {
            var components = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().ToList();
            var connectionsToSelect = new List<SelectableTopologyItemViewModelBase>();
            var connectionsToDeselect = new List<SelectableTopologyItemViewModelBase>();

            foreach (var component in components)
            {
                foreach (var connection in component.Connections)
                {
                    var sourceComponent = Items.OfType<TopologyComponentViewModel>().FirstOrDefault(model => model.Component.Id == connection.SourceComponent.Id);
                    if (!components.Contains(sourceComponent))
                    {
                        connectionsToDeselect.Add(connection);
                        continue;
                    }

                    var sinkComponent = Items.OfType<TopologyComponentViewModel>().FirstOrDefault(model => model.Component.Id == connection.TargetComponent.Id);

                    if (!components.Contains(sinkComponent))
                    {
                        connectionsToDeselect.Add(connection);
                        continue;
                    }

                    connectionsToSelect.Add(connection);
                }
            }

            SelectionManager.Instance.UpdateSelection(this, connectionsToSelect, connectionsToDeselect);
        }

        /// <summary>
        /// Starts the Codesys import against the current project without awaiting it.
        /// </summary>
        private void AddCoDeSysDevicesToProject(IEnumerable<CodesysDeviceWrapper> devicesToImport, bool isPositionSetIntentionally, Point? importPoint)
        {
            var workflow = new AddCodesysDevicesToProjectsWorkflow(_systemInstances.ProjectManager.CurrentToolSuiteProject,
                                                                   _systemInstances.ComponentManager,
                                                                   _systemInstances.SettingsManager,
                                                                   _systemInstances.DataModelRunner,
                                                                   devicesToImport,
                                                                   isPositionSetIntentionally,
                                                                   importPoint);
            workflow.ExecuteAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Matches by component reference, not by Id.
        /// </summary>
        private TopologyComponentViewModel GetComponentViewModel(SuiteComponent component)
            => Items.OfType<TopologyComponentViewModel>().FirstOrDefault(vm => vm.Component == component);

        [MediatorMessageSink("KeepRightSidebarMessage")]
        private void KeepRightsidebarDone(bool dummy)
        {
            KeepRightSidebarSelection = true;
        }

        [MediatorMessageSink("SetImportTargetPoint")]
        private void SetImportTargetPoint(Point target)
        {
            _importTargetPoint = target;
        }

        [MediatorMessageSink("AddCoDeSysDevicesToProject")]
        private void AddCoDeSysDevicesToProject(IEnumerable<CodesysDeviceWrapper> devicesToImport)
        {
            AddCoDeSysDevicesToProject(devicesToImport, false, null);
        }

        [MediatorMessageSink("ImportEngineeringComponents")]
        private void ImportEngineeringComponents(IEnumerable<(EngineeringComponentData engineeringComponent, SuiteCatalogItem catalogItem)> devices)
        {
            ImportEngineeringComponentsAsync(devices).ApplyExceptionHandler();
        }

        /// <summary>
        /// Adds each imported engineering component one after another, each through
        /// DataModelRunner. The name is made unique from the default name. A catalog item supplies
        /// the product, and without one the controller image key is used. Every component is placed
        /// at the current import target point.
        /// </summary>
        private async Task ImportEngineeringComponentsAsync(IEnumerable<(EngineeringComponentData engineeringComponent, SuiteCatalogItem catalogItem)> devices)
        {
            foreach (var (engineeringComponent, catalogItem) in devices)
            {
                if (catalogItem != null)
                {
                    await _systemInstances.DataModelRunner.Run(() => _systemInstances.ComponentManager.AddComponent(catalogItem, _systemInstances.ComponentManager.GetNextUniqueComponentName(engineeringComponent.Name.DefaultValue),
                        (component, importCache) =>
                        {
                            component.ImportComponents.Add(engineeringComponent);
                            component.Position = _importTargetPoint;
                        }));
                }

                else
                {
                    await _systemInstances.DataModelRunner.Run(() => _systemInstances.ComponentManager.AddComponent(_systemInstances.ComponentManager.GetNextUniqueComponentName(engineeringComponent.Name.DefaultValue), NameToImageConverter.ControllerLightImageKey,
                        component =>
                        {
                            component.ImportComponents.Add(engineeringComponent);
                            component.Position = _importTargetPoint;
                        }));
                }
            }
        }

        /// <summary>
        /// Takes a snapshot of the selection for the auto-connect step in OnComponentAdded. The add
        /// is queued without awaiting it, with a null name. The position is applied only when the
        /// message carries a point.
        /// </summary>
        [MediatorMessageSink("AddSelectedTopologyComponent")]
        private void AddSelectedTopologyComponent((ProductViewModel productViewModel, Point? importPoint, bool isPositionSetIntentionally) arg)
        {
            PreviousSelectedItems = new(SelectionManager.Instance.SelectedItems);
            KeepRightSidebarSelection = true;

            _systemInstances.DataModelRunner.Run(() => _componentManager.AddComponent(arg.productViewModel.CatalogItem, null,
                (component, importCache) =>
                {
                    if (arg.importPoint.HasValue)
                    {
                        component.Position = arg.importPoint.Value;
                        component.IsPositionSetIntentionally = arg.isPositionSetIntentionally;
                    }
                }));
        }

        [MediatorMessageSink("AddIDeviceToComponents")]
        private void AddIDeviceToComponents((Device device, bool isPositionSetIntentionally, Point? importPoint) arg)
        {
            // Clears the selection before the device import workflow runs on the captured UI
            // context.
            SelectionManager.Instance.ClearSelection(this);
            var workflow = new ImportDeviceUIWorkflow(_systemInstances, arg.device, arg.isPositionSetIntentionally, arg.importPoint, _uiContext);
            workflow.ExecuteAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Raises the suspension flag for the duration of the action and always lowers it in
        /// finally, even when the action throws.
        /// </summary>
        private void SuspendDataModelUpdate(Action action)
        {
            try
            {
                _datamodelUpdateSuspended = true;
                action();
            }
            finally
            {
                _datamodelUpdateSuspended = false;
            }
        }

        /// <summary>
        /// Handles only connections, because components enter the data model through the manager. A
        /// pair is queued only when the manager has no connection with that exact source and
        /// target. The workflow is not awaited.
        /// </summary>
        private void AddItemsToDataModel(IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            List<(Connector, Connector)> connectionsToAdd = null;
            foreach (var diagramToolConnection in items.OfType<TopologyConnectionViewModel>())
            {
                var port1 = diagramToolConnection.SourceConnectorViewModel;
                var port2 = (TopologyComponentConnectorViewModel)diagramToolConnection.SinkConnectorViewModel;
                var sourceConnector = port1.Connector;
                var targetConnector = port2.Connector;

                if (!_componentManager.Connections.Any(connection => connection.SourceConnector == sourceConnector && connection.TargetConnector == targetConnector))
                {
                    connectionsToAdd ??= new List<(Connector, Connector)>();

                    connectionsToAdd.Add((sourceConnector, targetConnector));
                }
            }

            if (connectionsToAdd != null)
            {
                var workflow = new UpdateDatamodelWorkflow(_systemInstances.ComponentManager, _systemInstances.SettingsManager, _systemInstances.DataModelRunner) { ConnectionsToAdd = connectionsToAdd};
                workflow.ExecuteAsync().ApplyExceptionHandler();
            }
        }

        /// <summary>
        /// With skipUi set, the per-component callback returns a completed task instead of adding a
        /// tab.
        /// </summary>
        private Task InternalActivateComponent(IEnumerable<SuiteComponent> components, bool skipUi)
        {
            var wf = new ActivateComponentsWorkflow(_systemInstances.ProductInstallationHelper, _systemInstances.ComponentManager, _systemInstances.TelemetryManager, components,
                (component, progress) => skipUi ? Task.CompletedTask : _systemInstances.MainNavigator.AddTabAsync(component, progress));

            return _activateComponentRunner.Run(() => wf.ExecuteAsync());
        }

        /// <summary>
        /// Activates the component without adding a tab, and only if it is shown on this diagram.
        /// </summary>
        private void ConnectorParametersChanged(SuiteComponent component)
        {
            var componentToAuthentication = Items.OfType<TopologyComponentViewModel>().FirstOrDefault(c => c.Component == component);
            if (componentToAuthentication == null)
            {
                return;
            }

            InternalActivateComponent(new[] { componentToAuthentication.Component }, true).ApplyExceptionHandler();
        }

        /// <summary>
        /// The sender must be a ParameterSet whose ParentItem is a Connector, because both casts
        /// are unchecked.
        /// </summary>
        private void ConnectorParametersChanged(object sender, string[] e)
        {
            var connector = (Connector)((ParameterSet)sender).ParentItem;

            // Short circuit when the connector has no actions bound to the ParamaterChanged event
            if (!connector.Actions.HasFlag(ConnectorActions.OpenToolOnParameterChanged))
            {
                return;
            }

            var component = (SuiteComponent)connector.Component;

            // Short circuit because component connectors should only trigger action via tool instances
            if (_componentManager.IsComponentToolCreated(component))
            {
                return;
            }

            // Multi plugin component - tool instance not yet created - precached static component connector has changed
            if (_uiContext.Dispatcher.CheckAccess())
            {
                ConnectorParametersChanged(component);
            }
            else
            {
                _uiContext.Dispatcher.InvokeAsync(() => ConnectorParametersChanged(component));
            }
        }

        /// <summary>
        /// Connectors added later are subscribed so their parameter changes are seen too.
        /// </summary>
        private void ComponentConnectorAdded(object sender, Connector connector)
        {
            connector.ParameterSet.ParametersChanged += ConnectorParametersChanged;
        }

        private void ComponentConnectorRemoved(object sender, Connector connector)
        {
            connector.ParameterSet.ParametersChanged -= ConnectorParametersChanged;
        }

        /// <summary>
        /// Collects the given connection and adds all connections of every traversed component that is not already part of the resulting collection.
        /// </summary>
        /// <param name="connections">Initial collection of resulting collected connections.</param>
        /// <returns>Collection of all collected connections starting with the root collection.</returns>
        private IEnumerable<TopologyConnectionViewModel> CollectLinkedConnections(IEnumerable<TopologyConnectionViewModel> connections)
        {
            var processedComponents = new HashSet<TopologyComponentViewModel>();
            var collectedConnections = new HashSet<TopologyConnectionViewModel>();

            foreach (var connection in connections)
            {
                CollectLinkedConnections(connection.SourceConnectorViewModel?.DataItem, processedComponents, collectedConnections);
                CollectLinkedConnections((connection.SinkConnectorViewModel as TopologyComponentConnectorViewModel)?.DataItem, processedComponents, collectedConnections);
            }

            return collectedConnections;
        }

        /// <summary>
        /// Depth-first step. A component that HashSet.Add reports as already present is skipped, so
        /// cycles in the network end.
        /// </summary>
        private void CollectLinkedConnections(TopologyComponentViewModel component, HashSet<TopologyComponentViewModel> processedComponents, HashSet<TopologyConnectionViewModel> collectedConnections)
        {
            if (component == null
             || !processedComponents.Add(component))
            {
                return;
            }

            foreach (var connection in component.Connections.Safe().Where(c => !collectedConnections.Contains(c)))
            {
                collectedConnections.Add(connection);

                var sourceComponent = connection.SourceConnectorViewModel?.DataItem;
                CollectLinkedConnections(sourceComponent, processedComponents, collectedConnections);

                var sinkComponent = (connection.SinkConnectorViewModel as TopologyComponentConnectorViewModel)?.DataItem;
                CollectLinkedConnections(sinkComponent, processedComponents, collectedConnections);
            }
        }

        private void SelectLinkedConnections(List<TopologyConnectionViewModel> connections, Guid type)
        {
            // Only connections whose Type equals the given one are added to the selection.
            var connectionsToSelect = CollectLinkedConnections(connections).Where(c => c.Type == type).Cast<SelectableTopologyItemViewModelBase>().ToList();

            SelectionManager.Instance.AddItemsToSelection(this, connectionsToSelect);
        }

        /// <summary>
        /// Queues only connections that the manager still has and components still in its
        /// Components list. It then waits synchronously for the workflow, unlike
        /// AddItemsToDataModel. A null or fully stale list starts no workflow.
        /// </summary>
        private void RemoveItemsFromDataModel(IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            List<(Connector, Connector)> connectionsToRemove = null;
            List<SuiteComponent> componentsToRemove = null;
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item is TopologyConnectionViewModel connection)
                    {
                        var sourceConnectorViewModel = connection.SourceConnectorViewModel;
                        var sinkConnectorViewModel = (TopologyComponentConnectorViewModel)connection.SinkConnectorViewModel;

                        var sourceConnector = sourceConnectorViewModel?.Connector;
                        var targetConnector = sinkConnectorViewModel?.Connector;

                        if (_componentManager.GetConnections(sourceConnector, targetConnector).Any())
                        {
                            connectionsToRemove ??= new List<(Connector, Connector)>();
                            connectionsToRemove.Add((sourceConnector, targetConnector));
                        }
                    }

                    if (item is TopologyComponentViewModel component
                     && _componentManager.Components.Contains(component.Component))
                    {
                        componentsToRemove ??= new List<SuiteComponent>();
                        componentsToRemove.Add(component.Component);
                    }
                }
            }

            if (componentsToRemove != null || connectionsToRemove != null)
            {
                var workflow = new UpdateDatamodelWorkflow(_systemInstances.ComponentManager, _systemInstances.SettingsManager, _systemInstances.DataModelRunner)
                {
                    ComponentsToRemove = componentsToRemove,
                    ConnectionsToRemove = connectionsToRemove
                };

                workflow.ExecuteAsync().ApplyExceptionHandler().WaitEx();
            }
        }

        /// <summary>
        /// Matches a connection in either direction. Both connector view models must be
        /// TopologyComponentConnectorViewModel. The first match wins, and null means none was
        /// found.
        /// </summary>
        public TopologyConnectionViewModel GetConnectionViewModel(Connector sourceConnector, Connector targetConnector)
        {
            foreach (var connection in Items.OfType<TopologyConnectionViewModel>())
            {
                var sourceTool = connection.SourceConnectorViewModel as TopologyComponentConnectorViewModel;
                var sinkToolConnectorViewModel = connection.SinkConnectorViewModel as TopologyComponentConnectorViewModel;
                if (sourceTool != null && sinkToolConnectorViewModel != null)
                {
                    if ((sourceTool.Connector == sourceConnector && sinkToolConnectorViewModel.Connector == targetConnector)
                     || (sourceTool.Connector == targetConnector && sinkToolConnectorViewModel.Connector == sourceConnector))
                    {
                        return connection;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each order code is listed once. Amount counts every selected component with a model. A
        /// selected component without a main engineering component or product makes the lookup
        /// throw.
        /// </summary>
        private void TrackEvent()
        {
            var deviceTypes = new List<string>();

            IEnumerable<SelectableTopologyItemViewModelBase> selectedDevices = SelectionManager.Instance.SelectedItems.Where(x => x is TopologyComponentViewModel component && component.Component is not null);

            foreach (var selectedDevice in selectedDevices)
            {
                if (selectedDevice is TopologyComponentViewModel component)
                {
                    var deviceType = component.Component.MainEngineeringComponent.Product.OrderCode;
                    if (!deviceTypes.Contains(deviceType))
                    {
                        deviceTypes.Add(deviceType);
                    }
                }
            }

            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceDevicePaste, new Dictionary<string, string>
            {
                { "DeviceType(s)", string.Join(", ", deviceTypes) }
            }, new Dictionary<string, double>
            {
                {"Amount", selectedDevices.Count()}
            });
        }

        #region Create ContextMenu

        /// <summary>
        /// Removed items are disposed before the suspension check, so manager-driven removals are
        /// disposed too. Replace, Move and Reset are not forwarded.
        /// </summary>
        private void ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var disposableItem in args.OldItems.OfType<IDisposable>())
                {
                    disposableItem.Dispose();
                }
            }

            if (_datamodelUpdateSuspended)
            {
                return;
            }

            if (args.Action == NotifyCollectionChangedAction.Add)
            {
                AddItemsToDataModel(args.NewItems.OfType<SelectableTopologyItemViewModelBase>());
            }

            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                RemoveItemsFromDataModel(args.OldItems.OfType<SelectableTopologyItemViewModelBase>());
            }
        }

        /// <summary>
        /// A single selected component with an open scan popup gets an empty menu. No selected
        /// component gets the no-selection menu. Otherwise items are added in this order: common,
        /// paste, delete, rename, replace, create connections, align, scan, Codesys, extensions.
        /// </summary>
        private List<ContextMenuItemBaseViewModel> CreateContextMenuForTools(List<TopologyComponentViewModel> tools)
        {
            List<ContextMenuItemBaseViewModel> contextMenuItems = new();

            // ContextMenu should not be opened when the user modifies the position of a device with the scan list right in the topology editor
            if (tools != null && tools.Count == 1 && tools[0].ScanPopupViewModel.IsPopupOpen)
            {
                return contextMenuItems;
            }

            if (tools == null || tools.Count == 0)
            {
                AddContextMenuForNoSelection(contextMenuItems);

                return contextMenuItems;
            }

            ComponentContextMenuHelper.AddCommonContextMenuItems(contextMenuItems, tools.Count, this, ActivateSelectedItemsCommand, CopyCommand);

            if (tools.Count == 1)
            {
                // The paste entry here uses a command whose CanExecute always returns false.
                ComponentContextMenuHelper.AddPasteContextMenuItem(contextMenuItems, tools[0], new RelayCommand((o) => { }, (o) => false));
            }

            ComponentContextMenuHelper.AddDeleteContextMenuItem(contextMenuItems, this, DeleteSelectedItemsCommand);

            if (tools.Count == 1)
            {
                // Rename is enabled only for a menu context that is a component with a model the
                // manager allows to be renamed.
                ComponentContextMenuHelper.AddRenameContextMenuItem(contextMenuItems, tools[0], new RelayCommand(
                                                        (source) =>
                                                        {
                                                            if (source is ContextMenuItemBaseViewModel item &&
                                                                item.Context is TopologyComponentViewModel topologyComponentViewModel)
                                                            {
                                                                topologyComponentViewModel.BeginRename();
                                                            }
                                                        },
                                                        source =>
                                                        {
                                                            var item = (source as ContextMenuItemBaseViewModel)?.Context as TopologyComponentViewModel;
                                                            return item != null
                                                                && item.Component != null
                                                                && _componentManager.CheckRenameAllowed(item.Component);
                                                        }));
            }

            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_Replace, this.OpenReplaceDevicePopupCommand, tools.Select(t => t.Component));

            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_CreateConnections, CreateConnectionsCommand, this, HomeAutomationIds.CreateConnectionsContextId);

            if (tools.Count > 1)
                AddAlignmentContextMenuItems(contextMenuItems);

            if (tools.Count == 1)
                ComponentContextMenuHelper.AddScanContextMenuItems(contextMenuItems, tools[0].Component, tools[0], _systemInstances.CodesysManager.GetCoDeSys() != null, EtherCatScanCommand, ApScanCommand, IOLinkScanCommand);

            var showCodesysMainFormMenuItem = GetCodesysMainWindowContext(tools);

            if (showCodesysMainFormMenuItem != null)
            {
                ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, showCodesysMainFormMenuItem);
            }

            if (tools.Count == 1)
                AddExtensionsContextMenuItems(contextMenuItems, tools[0]);

            return contextMenuItems;
        }

        /// <summary>
        /// Reached when no component is selected. An empty selection offers paste and the catalog.
        /// A selection of connections only offers delete and select network.
        /// </summary>
        private void AddContextMenuForNoSelection(List<ContextMenuItemBaseViewModel> contextMenuItems)
        {
            if (SelectionManager.Instance.SelectedItemsCount == 0)
            {
                ComponentContextMenuHelper.AddContextMenuForNoSelectedItem(contextMenuItems, this, PasteCommand, OpenCatalogPopupCommand);
            }
            else
            {
                ComponentContextMenuHelper.AddDeleteContextMenuItem(contextMenuItems, this, DeleteSelectedItemsCommand);

                ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_SelectNetwork, new RelayCommand(ExecuteSelectNetworkCommand), this,
                    HomeAutomationIds.SelectNetworkMultiPluginContextId);
            }

        }

        /// <summary>
        /// Each align entry checks that more than one item of any type is selected. AlignCommand
        /// itself counts only components.
        /// </summary>
        private void AddAlignmentContextMenuItems(List<ContextMenuItemBaseViewModel> contextMenuItems)
        {
            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_AlignTop,
                new RelayCommand(o => AlignCommand.Execute("top"), o => SelectionManager.Instance.SelectedItemsCount > 1), this, HomeAutomationIds.AlignTopContextId);
            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_AlignBottom,
                new RelayCommand(o => AlignCommand.Execute("bottom"), o => SelectionManager.Instance.SelectedItemsCount > 1), this, HomeAutomationIds.AlignBottomContextId);
            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_AlignLeft,
                new RelayCommand(o => AlignCommand.Execute("left"), o => SelectionManager.Instance.SelectedItemsCount > 1), this, HomeAutomationIds.AlignLeftContextId);
            ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems, TY.Suite_AlignRight,
                new RelayCommand(o => AlignCommand.Execute("right"), o => SelectionManager.Instance.SelectedItemsCount > 1), this, HomeAutomationIds.AlignRightContextId);
        }

        /// <summary>
        /// Asks each function tool for an IContextHandlerProvider and blocks on the result. Each
        /// handler that the provider returns for the component becomes an entry whose enabled state
        /// is read from the handler.
        /// </summary>
        private void AddExtensionsContextMenuItems(List<ContextMenuItemBaseViewModel> contextMenuItems, TopologyComponentViewModel tool)
        {
            var functionTools = _systemInstances.ToolManager.FunctionToolMonitors.Select(t => t.Instance).ToList();
            foreach (var functionTool in functionTools)
            {
                var featureProvider = functionTool.GetServiceAsync<IContextHandlerProvider>().Result;
                if (featureProvider != null)
                {
                    foreach (var contextHandler in featureProvider.GetContextHandlers(tool.Component))
                    {
                        ComponentContextMenuHelper.AppendContextMenuItem(contextMenuItems,
                            contextHandler.Label.UIValue,
                            new RelayCommand(o => contextHandler.ContextActionAsync(), o => contextHandler.IsEnabled),
                            tool);
                    }
                }
            }
        }

        #endregion Create ContextMenu

        /// <summary>
        /// Builds a log line such as "InvalidOperationException occurred in Component Manager Event
        /// Handler", followed by the message and the target as Type.Method().
        /// </summary>
        private void ComponentManagerEvents_EventException(object sender, (Delegate eventDelegate, Exception exception) e)
        {
            var targetMethodName = e.eventDelegate.Target.GetType().Name + "." + e.eventDelegate.Method.Name + "()";
            var exceptionName = e.exception.GetType().Name + " occurred";
            var exceptionMessage = $"Message: {e.exception.Message}\nTarget: {targetMethodName}";
            _logger.Error($"{exceptionName} in Component Manager Event Handler\n{exceptionMessage}", e.exception);
        }

        private void SelectionManager_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting exactly one component that is not marked as copied empties the clipboard,
            // but only if the clipboard holds component graph data.
            if (e.SelectedItems is not null
                    && e.SelectedItems.Count() == 1
                    && e.SelectedItems.First() is TopologyComponentViewModel selectedComponent
                    && selectedComponent.IsSelected is true
                    && !selectedComponent.IsCopied
                    && _clipboardManager.ContainsData<ClipboardComponentGraphData>())
            {
                _clipboardManager.ClearClipboard();
            }

            // Runs on every selection change, including those caused by
            // AddConnectionsToSelectedComponents' own UpdateSelection.
            AddConnectionsToSelectedComponents();
        }

        private void OnClipboardChanged(object sender, EventArgs eventArgs)
        {
            // A failed clipboard operation shows an error dialog that is not awaited.
            if (eventArgs is ClipboardEventArgs args && args.Success == false)
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_CopyFailed_Message,
                    Resources.Suite_CopyFailed_Caption, DialogIcon.Error, DialogButtons.Ok);
            }

            else
            {
                if (_clipboardManager.ContainsData<ClipboardComponentGraphData>())
                {
                    var clipboardComponentGraphData = _clipboardManager.PasteFromClipboard<ClipboardComponentGraphData>();
                    // Left outer join by component Id. Each component on the diagram is marked as
                    // copied exactly when its Id appears in the clipboard data. For example, with
                    // A and B on the diagram and only A copied, A becomes true and B false.
                    foreach (var componentItem in Items.OfType<TopologyComponentViewModel>()
                                                       .GroupJoin(clipboardComponentGraphData.Components,
                                                           item => (Guid?)item.Component.Id,
                                                           componentData => componentData.Id,
                                                           (item, cis) => new { item, cis })
                                                       .SelectMany(a => a.cis.DefaultIfEmpty(), (a, ci) => new { ItemViewModel = a.item, ClipboardItem = ci }))
                    {
                        componentItem.ItemViewModel.IsCopied = componentItem.ClipboardItem != null;
                    }
                }

                else
                {
                    // With no component data on the clipboard, every copied mark is cleared.
                    foreach (var componentItem in Items.OfType<TopologyComponentViewModel>().Where(i => i.IsCopied))
                    {
                        componentItem.IsCopied = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors a removal from the manager. The delete runs under suspension, so it is not sent
        /// back to the manager.
        /// </summary>
        private void OnConnectionRemoved(SuiteConnection connection)
        {
            if (connection.IsUISuspended)
            {
                return;
            }

            var connectionViewModel = GetConnectionViewModel(connection.SourceConnector, connection.TargetConnector);

            if (connectionViewModel == null)
            {
                return;
            }

            SuspendDataModelUpdate(() =>
                    ExecuteDeleteItemCommand(connectionViewModel));
        }

        private void OnConnectionAdded(SuiteConnection connection)
        {
            if (connection.IsUISuspended)
            {
                return;
            }

            // A view model that already exists in either direction is not duplicated. This also
            // covers connections created on the diagram that the manager reports back after
            // AddItemsToDataModel.
            if (GetConnectionViewModel(connection.SourceConnector, connection.TargetConnector) != null)
                return;

            SuspendDataModelUpdate(() =>
            {
                var sourceComponentViewModel = GetComponentViewModel(connection.SourceComponent);
                var targetComponentViewModel = GetComponentViewModel(connection.TargetComponent);

                if (sourceComponentViewModel == null || targetComponentViewModel == null)
                {
                    _logger.Error("OnConnectionAdded(): Unable to resolve source/target component !!");
                    return;
                }

                // Connector view models are matched by connector reference. If either cannot be
                // found, an error is logged and nothing is added.
                var sourceTool = sourceComponentViewModel.Connectors.FirstOrDefault(port => port.Connector == connection.SourceConnector);
                var targetTool = targetComponentViewModel.Connectors.FirstOrDefault(port => port.Connector == connection.TargetConnector);

                if (sourceTool == null || targetTool == null)
                {
                    _logger.Error($"OnConnectionAdded(): Unable to resolve source/target connector!! (SourceComponent = '{sourceComponentViewModel.Name}', TargetComponent = '{targetComponentViewModel.Name}')");
                    return;
                }
                // Keeps the manager's source and target order. No swap check is made here.
                ExecuteAddItemCommand(new TopologyConnectionViewModel(_componentManager, _systemInstances.SettingsManager, sourceTool, targetTool));

                AddConnectionsToSelectedComponents();
            });
        }

        /// <summary>
        /// Rebuilds the diagram from scratch. All components are added before any connection, so
        /// every connection can find its endpoints.
        /// </summary>
        private void OnComponentManagerRefreshed()
        {
            OnComponentManagerCleared();

            foreach (var component in _componentManager.Components)
            {
                OnComponentAdded(component);
            }

            foreach (var connection in _componentManager.Connections)
            {
                OnConnectionAdded(connection);
            }
        }

        /// <summary>
        /// Connections are deleted before components, since deleting a component does not detach
        /// them. Each component's events are unhooked before its view model is removed.
        /// </summary>
        private void OnComponentManagerCleared()
        {
            SuspendDataModelUpdate(() =>
            {
                foreach (var connection in Items.OfType<TopologyConnectionViewModel>().ToArray())
                {
                    ExecuteDeleteItemCommand(connection);
                }

                foreach (var itemViewModel in Items.OfType<TopologyComponentViewModel>().ToArray())
                {
                    UnsubscribeComponentEvents(itemViewModel.Component);
                    ExecuteDeleteItemCommand(itemViewModel);
                }
            });
        }
        private void OnComponentRemoved(SuiteComponent component)
        {
            // Components marked IsUISuspended are ignored by all these handlers.
            if (component.IsUISuspended)
            {
                return;
            }

            var componentViewModel = GetComponentViewModel(component);
            if (componentViewModel != null)
            {
                SuspendDataModelUpdate(() =>
                {
                    _logger.Info("ExecuteDeleteItemCommand: " + component.Name);
                    UnsubscribeComponentEvents(component);
                    ExecuteDeleteItemCommand(componentViewModel);
                });
            }
        }

        /// <summary>
        /// Creates, places and selects a view model for a new manager component under suspension.
        /// The auto-connect step below runs outside suspension, so a connection it creates reaches
        /// the data model through ItemCollectionChanged.
        /// </summary>
        private void OnComponentAdded(SuiteComponent component)
        {
            if (component.IsUISuspended)
            {
                return;
            }

            var componentViewModel = GetComponentViewModel(component);
            if (componentViewModel is null)
            {
                SuspendDataModelUpdate(() =>
                {
                    _logger.Info("ExecuteAddItemCommand: " + component.Name);
                    componentViewModel = new TopologyComponentViewModel(_systemInstances, _id++, this, component);
                    ExecuteAddItemCommand(componentViewModel);

                    KeepRightSidebarSelection = true;
                    SelectionManager.Instance.SelectItem(this, componentViewModel);
                });

                if (PreviousSelectedItems.Any())
                {
                    // Candidate sinks are the new component's pull connectors that have valid
                    // instance data.
                    var sinkComponentViewModelConnector = componentViewModel.Connectors
                        .Where(c => c.Connector.Role == ConnectorRole.peerToPeerPullModel
                            && c.Connector.Attributes.HasFlag(ConnectorAttributes.HasValidInstanceData)).ToList();

                    foreach (var item in PreviousSelectedItems.OfType<TopologyComponentViewModel>())
                    {
                        var addedConnection = false;

                        // Tries each push connector with valid instance data on a previously
                        // selected component, but only one that no connection of that component
                        // already uses.
                        foreach (var sourcePortConnector in item.Connectors
                            .Where(c => c.Connector.Role == ConnectorRole.peerToPeerPushModel
                                && c.Connector.Attributes.HasFlag(ConnectorAttributes.HasValidInstanceData)).ToList())
                        {
                            if (!sourcePortConnector.ComponentViewModel.Connections.Any(c => c.SourceConnector == sourcePortConnector.Connector || c.TargetConnector == sourcePortConnector.Connector))
                            {
                                // Takes the first candidate sink whose ConnectionType equals the
                                // source's. CanConnect must return Success, OverwriteSinkOrSource
                                // or UpgradeRequired.
                                var sinkPortConnector = sinkComponentViewModelConnector.FirstOrDefault(c => c.Connector.ConnectionType == sourcePortConnector.Connector.ConnectionType);

                                if (sinkPortConnector != null)
                                {
                                    var result = _componentManager.CanConnect(sourcePortConnector.Connector, sinkPortConnector.Connector);
                                    if (result == ConnectionResult.Success || result == ConnectionResult.OverwriteSinkOrSource || result == ConnectionResult.UpgradeRequired)
                                    {
                                        TopologyConnectionViewModelBase connection;

                                        // With AutoConnect on, the connection is created without
                                        // asking.
                                        if (AutoConnect)
                                        {
                                            connection = ConnectionFactory.CreateConnection(sourcePortConnector, sinkPortConnector);
                                            ExecuteAddItemCommand(connection);
                                            addedConnection = true;
                                            break;
                                        }

                                        var result2 =
                                            _systemInstances.DialogService.ShowMessageDialogAsync(
                                                TY.Suite_AutoConnectDialogTitle, TY.Suite_AutoConnectDialogText, DialogIcon.Warning,
                                                new Guid("{E135A606-258C-4965-AB7E-DDD514B9863B}"), false, Zallevia.Suite.Design.DialogButtons.YesNoDialogButtons).ResultEx();

                                        // Any result other than 4 stops trying this previous
                                        // component, and the loop moves on to the next one, which
                                        // may show the dialog again. A result of 4 also turns
                                        // AutoConnect on.
                                        if (result2 != 4)
                                        {
                                            break;
                                        }

                                        AutoConnect = true;
                                        connection = ConnectionFactory.CreateConnection(sourcePortConnector, sinkPortConnector);
                                        ExecuteAddItemCommand(connection);
                                        addedConnection = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // At most one connection is created for each added component.
                        if (addedConnection)
                        {
                            break;
                        }
                    }

                    PreviousSelectedItems.Clear();
                }

                // Subscribed only for components that got a new view model here.
                SubscribeComponentEvents(component);
            }
        }

        private void SubscribeComponentEvents(SuiteComponent component)
        {
            component.AddedConnector += ComponentConnectorAdded;
            component.RemovedConnector += ComponentConnectorRemoved;
            component.PropertyChanged += Component_PropertyChanged;

            foreach (var connector in component.GetConnectors())
            {
                connector.ParameterSet.ParametersChanged += ConnectorParametersChanged;
            }
        }

        /// <summary>
        /// Detaches in the reverse order of SubscribeComponentEvents.
        /// </summary>
        private void UnsubscribeComponentEvents(SuiteComponent component)
        {
            foreach (var connector in component.GetConnectors())
            {
                connector.ParameterSet.ParametersChanged -= ConnectorParametersChanged;
            }

            component.PropertyChanged -= Component_PropertyChanged;
            component.RemovedConnector -= ComponentConnectorRemoved;
            component.AddedConnector -= ComponentConnectorAdded;
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to IsBusy refresh the backstage entries.
            if (e.PropertyName == "IsBusy")
            {
                SetBackstageItems();
            }
        }

        /// <summary>
        /// Close, New, Open, Save and Save As stay disabled while any component on the diagram is
        /// busy. Missing entries are skipped.
        /// </summary>
        private void SetBackstageItems()
        {
            var devicesAreBusy = Items.OfType<TopologyComponentViewModel>().Any(x => x.IsBusy);

            var backstageItems = _systemInstances.BackstageViewModel.BackstageItems;
            var closeProjectViewModel = backstageItems.FirstOrDefault(x => x is CloseProjectViewModel);
            var newViewModel = backstageItems.FirstOrDefault(x => x is NewViewModel);
            var openViewModel = backstageItems.FirstOrDefault(x => x is OpenViewModel);
            var saveViewModel = backstageItems.FirstOrDefault(x => x is SaveViewModel);
            var saveAsViewModel = backstageItems.FirstOrDefault(x => x is SaveAsViewModel);

            if (closeProjectViewModel != null)
            {
                closeProjectViewModel.IsEnabled = !devicesAreBusy;
            }

            if (newViewModel != null)
            {
                newViewModel.IsEnabled = !devicesAreBusy;
            }

            if (openViewModel != null)
            {
                openViewModel.IsEnabled = !devicesAreBusy;
            }

            if (saveViewModel != null)
            {
                saveViewModel.IsEnabled = !devicesAreBusy;
            }

            if (saveAsViewModel != null)
            {
                saveAsViewModel.IsEnabled = !devicesAreBusy;
            }
        }

        private void ComponentManager_ToolCreationProgress(object sender, ToolCreationProgressEventArgs e)
        {
            ProgressDialogViewModel CreateProgress(ToolCreationProgressEventArgs args)
            {
                var progress = new ProgressDialogViewModel
                {
                    Caption = args.Component != null
                        ? string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CaptionInitiatingNamedComponent, args.Component.Name)
                        : string.Empty
                };

                _systemInstances.DialogService.ShowProgressDialogAsync(progress);
                return progress;
            }

            // When the setting keeps the UI responsive, no progress dialog is shown at all.
            if (_systemInstances.SettingsManager.KeepUIResponsiveOnComponentInit)
            {
                return;
            }
            
            switch (e.State)
            {
                case ProgressState.Start:
                    _toolCreationProgressViewModel = CreateProgress(e);
                    break;

                case ProgressState.DoWork:
                    var viewModel = _toolCreationProgressViewModel ?? (_toolCreationProgressViewModel = CreateProgress(e));
                    viewModel.Caption = e.Component != null
                        ? string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CaptionInitiatingNamedComponent, e.Component.Name)
                        : string.Empty;
                    viewModel.Message = e.Message;
                    break;

                // End completes the dialog and drops it, so the next Start creates a new one.
                case ProgressState.End:
                    _toolCreationProgressViewModel?.FireCompleted();
                    _toolCreationProgressViewModel = null;
                    break;
            }
        }

        public ICommand ShowCodesysMainFormCommand { get; }

        public ICommand OpenReplaceDevicePopupCommand { get; }

        public ICommand RetrieveCodesysObjectIdAndStartCodesysMain { get; }

        /// <summary>
        /// True only when Codesys exists and is in the Ready or RecoveryMode state.
        /// </summary>
        private bool CanExecuteShowCodesysMainForm(object obj)
        {
            var codesys = _systemInstances.CodesysManager.GetCoDeSys();
            if ((codesys != null && codesys.State == CoDeSysState.Ready)
                || (codesys != null && codesys.State == CoDeSysState.RecoveryMode))
            {
                return true;
            }
            return false;
        }

        private void ShowCodesysMainFormAction(object sender)
        {
            WindowManager.ShowCodesysMainFormAsync(sender, _systemInstances.CodesysManager, _systemInstances.DialogService);
        }

        /// <summary>
        /// Opens the replace popup, then resets its catalog and refreshes its behavior.
        /// </summary>
        private void ExecuteOpenReplaceDevicePopup(object a = null)
        {
            this.ReplaceDevicePopupViewModel.IsPopupOpen = true;
            this.ReplaceDevicePopupViewModel.CatalogViewModel.Reset();
            this.ReplaceDevicePopupViewModel.CatalogViewModel.RefreshBehavior();
        }

        /// <summary>
        /// Requires at least one selected component, none of them busy and none with more than one
        /// engineering component. The catalog root must also be enabled for the replace popup.
        /// </summary>
        private bool CanExecuteOpenReplaceDevicePopup(object a = null)
        {
            var selected = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModel>().Select(vm => vm.Component).ToArray();

            if (selected.Length == 0 || selected.Any(sc => sc.IsBusy))
            {
                return false;
            }

            if (selected.Any(c => c.EngineeringComponents.Count > 1))
            {
                return false;
            }

            return this.ReplaceDevicePopupViewModel.CatalogViewModel.IsCategoryEnabled(CatalogViewModel.RootCatalogPath);
        }

        /// <summary>
        /// UI probably has errors in its graphs -> get real datamodel and sync UI graph.
        /// This work type also sync-tasks (that run before of after this call) hopefully the datamodel -> UI graph is really then in sync. 
        /// </summary>
        /// <returns></returns>
        public async Task SyncDatamodelAsync()
        {
            // Switches to the UI thread first, because the handlers below change Items.
            await this._uiContext.SwitchToAsync();

            HashSet<SuiteComponent> components = null;
            HashSet<SuiteConnection> connections = null;
            // Copies the manager's components and connections inside DataModelRunner, then diffs
            // those copies against the graph's vertices and edges.
            await _systemInstances.DataModelRunner.Run(() =>
            {
                components = _componentManager.Components.ToHashSet();
                connections = _componentManager.Connections.ToHashSet();
            });
            var componentsInTopology = this.TopologyGraph.Vertices.Select((tc) => tc.ViewModel.Component).ToHashSet();
            var connectionsInTopology = this.TopologyGraph.Edges.Select((tc) => tc.ViewModel.Connection).ToHashSet();

            // Remove connections from UI graph
            SuiteConnection[] obsoleteConnectionsInTopology = this.TopologyGraph.Edges
                .Where((tc) => !connections.Contains(tc.ViewModel.Connection))
                .Select((tc) => tc.ViewModel.Connection).ToArray();

            // Remove components from UI graph
            SuiteComponent[] obsoleteComponentsInTopology = this.TopologyGraph.Vertices
                .Where((tc) => !components.Contains(tc.ViewModel.Component))
                .Select((tc) => tc.ViewModel.Component).ToArray();

            // Add components to UI graph
            SuiteComponent[] newComponentsInTopology = components
                .Where((c) => !componentsInTopology.Contains(c)).ToArray();

            // Add connections to UI graph
            SuiteConnection[] newConnectionsInTopology = connections
                .Where((c) => !connectionsInTopology.Contains(c)).ToArray();

            // Applies the diff in this order: remove connections, remove components, add
            // components, add connections. This keeps edges from referring to missing vertices.
            // The usual handlers are reused, so suspended items are skipped.
            foreach (var c in obsoleteConnectionsInTopology)
            {
                this.OnConnectionRemoved(c);
            }

            foreach (var c in obsoleteComponentsInTopology)
            {
                this.OnComponentRemoved(c);
            }

            foreach (var c in newComponentsInTopology)
            {
                this.OnComponentAdded(c);
            }

            foreach (var c in newConnectionsInTopology)
            {
                this.OnConnectionAdded(c);
            }
        }

        /// <summary>
        /// Returns no entry without a Codesys main form or when Codesys is disabled for the
        /// project. Components with an object id come first: the entry gets the first one and the
        /// ids of all of them. Otherwise a PLC gets an entry whose id list is filled later.
        /// </summary>
        private ContextMenuItemBaseViewModel GetCodesysMainWindowContext(List<TopologyComponentViewModel> topologyComponentViewModels)
        {
            if (_systemInstances.CodesysManager.MainForm == null || _systemInstances.ProjectManager.CodesysIsDisabled)
            {
                return null;
            }

            var topologyComponentWithOid = topologyComponentViewModels.Where(vm => HasCodesysDeviceObjectId(vm.Component)).ToArray();

            if (topologyComponentWithOid.Length != 0)
            {
                return new ContextMenuItemBaseViewModel(Resources.Suite_ContextShowCodesysMain, 0, ShowCodesysMainFormCommand,
                    new object[] { topologyComponentWithOid[0].Component, topologyComponentWithOid.Select(vm => GetCodesysDeviceObjectId(vm.Component)).ToArray() });
            }

            var topologyComponentPLC = topologyComponentViewModels.Where(vm => IsPLC(vm.Component)).ToArray();

            if (topologyComponentPLC.Length != 0)
            {
                return new ContextMenuItemBaseViewModel(Resources.Suite_ContextShowCodesysMain, 0, RetrieveCodesysObjectIdAndStartCodesysMain,
                    new object[] { topologyComponentPLC[0].Component, new List<Guid>() });
            }
            return null;
        }

        /// <summary>
        /// Reads the device identification from the main engineering component and falls back to
        /// its product. Both require a repository implementing ICdsDeviceRepository3, otherwise the
        /// result is false.
        /// </summary>
        private bool IsPLC(Component component)
        {
            if (_systemInstances.CodesysManager.GetCoDeSys()?.DeviceRepository is ICdsDeviceRepository3 deviceRepository)
            {
                var engineeringComponent = component.MainEngineeringComponent;
                var deviceType = engineeringComponent?.ParameterSet.GetValue<string>(ParameterName.CodesysDeviceIdentification);

                if (string.IsNullOrWhiteSpace(deviceType))
                {
                    deviceType = engineeringComponent?.Product?.ParameterSet.GetValue<string>(ParameterName.CodesysDeviceIdentification);
                }

                return !string.IsNullOrWhiteSpace(deviceType) && deviceRepository.IsPLC(deviceType);
            }

            return false;
        }

        private static bool HasCodesysDeviceObjectId(Component component)
        {
            var ps = component.MainEngineeringComponent?.ParameterSet;
            return ps != null && ps.ContainsParameter(ParameterName.CodesysDeviceObjectId);
        }

        private static Guid GetCodesysDeviceObjectId(Component component)
        {
            var ps = component.MainEngineeringComponent?.ParameterSet;
            // Returns Guid.Empty when there is no parameter set.
            return ps == null ? Guid.Empty : ps.GetValue<Guid>(ParameterName.CodesysDeviceObjectId);
        }

        /// <summary>
        /// Activates the component, and in the activation callback appends its object id to the
        /// list in the menu context. Only then is the main form opened with that menu item. The
        /// workflow task is discarded.
        /// </summary>
        private void RetrieveCodesysObjectIdAndStartCodesysMainAction(object sender)
        {
            if (sender is ContextMenuItemBaseViewModel menuItem)
            {
                var component = (SuiteComponent)(((object[])menuItem.Context)[0]);
                var workflow = new ActivateComponentsWorkflow(_systemInstances.ProductInstallationHelper, _systemInstances.ComponentManager, _systemInstances.TelemetryManager,
                    new[] { component },
                    async (c, p) =>
                    {
                        ((List<Guid>)((object[])menuItem.Context)[1]).Add(GetCodesysDeviceObjectId(component));
                        await WindowManager.ShowCodesysMainFormAsync(menuItem, _systemInstances.CodesysManager, _systemInstances.DialogService);
                    });
                _ = workflow.ExecuteAsync();
            }
        }

        #region IDisposable

        public void Dispose()
        {
            // Cleanup happens only in Dispose(bool). Finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once because of _disposed. It disposes both popups and unhooks the collection,
        /// progress, event-exception, clipboard and selection handlers. The disposing flag is not
        /// read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            this.CatalogPopupViewModel?.Dispose();
            this.ReplaceDevicePopupViewModel?.Dispose();

            Items.CollectionChanged -= ItemCollectionChanged;
            _componentManager.ToolCreationProgress -= ComponentManager_ToolCreationProgress;
            _componentManager.GetEvents(_uiContext).EventException -= ComponentManagerEvents_EventException;

            _clipboardManager.ClipboardChanged -= OnClipboardChanged;

            SelectionManager.Instance.SelectionChanged -= SelectionManager_OnSelectionChanged;

            _disposed = true;
        }

        #endregion

        /// <summary>
        /// Caches the last result for a list with the same elements in the same order. An empty
        /// list matches the empty state left by Reset, so it returns the stored result, false
        /// before any evaluation, without calling the predicate.
        /// </summary>
        private class CanExecuteListCommandEvaluator<T>
        {
            private readonly Func<List<T>, bool> _canExecute;
            private bool _result;
            private IEnumerable<T> _items = Enumerable.Empty<T>();

            public CanExecuteListCommandEvaluator(Func<List<T>, bool> canExecute)
            {
                _canExecute = canExecute;
            }

            public void Reset()
            {
                _items = Enumerable.Empty<T>();
            }

            public bool CanExecute(List<T> items)
            {
                if (items.SequenceEqual(_items))
                {
                    return _result;
                }

                // Keeps the caller's list reference. The callers pass new ToList copies, so later
                // selection changes do not alter it.
                _items = items;
                return _result = _canExecute(items);
            }
        }

        /// <summary>
        /// Creates connection view models for the diagram. It returns null when either connector is
        /// missing and reverses source and sink when the manager requires a swap.
        /// </summary>
        private sealed class DiagramConnectionFactory : IConnectionFactory
        {
            private readonly IComponentManager _componentManager;
            private readonly ISettingsManager _settingsManager;

            public DiagramConnectionFactory(IComponentManager componentManager, ISettingsManager settingsManager)
            {
                _componentManager = componentManager;
                _settingsManager = settingsManager;
            }

            public TopologyConnectionViewModelBase CreateConnection(TopologyComponentConnectorViewModel source, TopologyComponentConnectorViewModel sink)
            {
                if (source == null || sink == null)
                {
                    return null;
                }

                if (_componentManager.SwapRequired(source.Connector, sink.Connector))
                {
                    return new TopologyConnectionViewModel(_componentManager, _settingsManager, sink, source);
                }

                return new TopologyConnectionViewModel(_componentManager, _settingsManager, source, sink);
            }
        }
    }
}
