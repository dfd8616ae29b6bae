/*
 * Acts as the view model of the topology diagram and keeps its on-screen items in step with the
 * component manager in both directions. Events from the component manager add or remove component
 * and connection view models inside SuspendDataModelUpdate, so ItemCollectionChanged does not
 * write those changes back. Items added or removed in the diagram itself reach the manager through
 * UpdateDatamodelWorkflow. Several private methods carry MediatorMessageSink attributes and serve
 * messages such as paste, import and device adding, and a shared PreviousSelectedItems snapshot
 * links AddSelectedTopologyComponent to the auto-connect step in ComponentManager_ComponentAdded.
 * The class also supplies drag-and-drop handling, clipboard state, telemetry and the context menu
 * built from the current selection.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.CustomControls;
using Zallevia.CustomControls.Behaviors;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Converters;
using Zallevia.ToolManagement.Datastore;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Toolprocess;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.Workflows;
using GongSolutions.Wpf.DragDrop;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class MainDiagramViewModel : TopologyDesignerViewModel, IDropTarget, IHaveContextMenu
    {
        /// <summary>
        /// Builds connection view models when the user links two connectors. It returns null unless
        /// both ends are topology component connectors.
        /// </summary>
        private class DiagramConnectionFactory : IConnectionFactory
        {
            private readonly IComponentManager _componentManager;

            public DiagramConnectionFactory(IComponentManager componentManager)
            {
                _componentManager = componentManager;
            }

            public ConnectionViewModel CreateConnection(ConnectorViewModel source, ConnectorViewModel sink)
            {
                // The base connector types are cast with as, so connectors of any other kind end
                // up null and are rejected on the next line.
                var sourceConnector = source as TopologyComponentConnectorViewModel;
                var sinkConnector = sink as TopologyComponentConnectorViewModel;

                if (sourceConnector == null || sinkConnector == null) return null;

                // When the component manager reports that a swap is required, the sink connector
                // is passed as the source and the source as the sink, so the order of the user's
                // drag does not decide the direction of the connection.
                return _componentManager.SwapRequired(sourceConnector.Connector, sinkConnector.Connector)
                    ? new TopologyConnectionViewModel(_componentManager, sinkConnector, sourceConnector)
                    : new TopologyConnectionViewModel(_componentManager, sourceConnector, sinkConnector);
            }
        }

        /// <summary>
        /// Starts at zero and rises by one for each component view model created in
        /// ComponentManager_ComponentAdded.
        /// </summary>
        private int _id;
        private readonly IDialogService _dialogService;
        private readonly IComponentManager _componentManager;
        private readonly SystemInstances _systemInstances;
        private readonly Dispatcher _dispatcher;
        private readonly ClipboardManager _clipboardManager;
        private readonly ILog _logger = LogManager.GetLogger(typeof(MainDiagramViewModel));
        /// <summary>
        /// True only while SuspendDataModelUpdate runs an action. ItemCollectionChanged checks it
        /// so that changes coming from the component manager are not sent back to it.
        /// </summary>
        private bool _datamodelUpdateSuspended;
        /// <summary>
        /// Holds the progress dialog between the Started and Ended tool-creation events, and is
        /// null outside that window.
        /// </summary>
        private ProgressDialogViewModel _toolCreationProgressViewModel;
        /// <summary>
        /// Backing field for AutoConnect. While it is false, ComponentManager_ComponentAdded asks
        /// before it creates an automatic connection.
        /// </summary>
        private bool _autoConnect = false;

        #region variables
        /// <summary>
        /// A flag for avoiding to reset the right sidebar when pasting a component.
        /// </summary>
        public bool KeepRightSidebarSelection { get; set; }
        #endregion variables

        public MainDiagramViewModel(SystemInstances systemInstances)
            : base(systemInstances.Mediator)
        {
            _systemInstances = systemInstances;
            _dialogService = _systemInstances.DialogService;
            TopologyGraph = new TopologyGraph(_systemInstances.ComponentManager);
            LogicalTopologyGraph = new LogicalTopologyGraph(TopologyGraph);
            CatalogPopupViewModel = new CatalogPopupViewModel(_systemInstances);
            _componentManager = _systemInstances.ComponentManager;
            ConnectionFactory = new DiagramConnectionFactory(_componentManager);
            // Every later change to Items goes through ItemCollectionChanged, which pushes
            // diagram-side edits into the data model unless updates are suspended.
            Items.CollectionChanged += ItemCollectionChanged;
            // The UI dispatcher is kept apart from _systemInstances.Dispatcher, which is used for
            // component manager events. ConnectorParametersChanged uses this one to reach the UI
            // thread.
            _dispatcher = Application.Current.Dispatcher;

            var componentManagerEvents = _componentManager.GetEvents(_systemInstances.Dispatcher);
            componentManagerEvents.ComponentAdded += ComponentManager_ComponentAdded;
            componentManagerEvents.ComponentRemoved += ComponentManager_ComponentRemoved;
            componentManagerEvents.Cleared += ComponentManager_Cleared;
            componentManagerEvents.ConnectionAdded += ComponentManager_ConnectionAdded;
            componentManagerEvents.ConnectionRemoved += ComponentManager_ConnectionRemoved;
            _componentManager.ToolCreationProgress += ComponentManager_ToolCreationProgress;
            _componentManager.GetEvents(_systemInstances.Dispatcher).EventException += ComponentManagerEvents_EventException;
            componentManagerEvents.EventException += ComponentManagerEvents_EventException;

            _clipboardManager = new ClipboardManager();
            _clipboardManager.ClipboardChanged += OnClipboardChanged;

            CopyCommand = new RelayCommand(ExecuteCopy, CanExecuteCopy);
            // Paste is enabled only while the clipboard holds data under the full type name of
            // ClipboardComponentGraphData.
            PasteCommand = new RelayCommand(ExecutePaste, o => _clipboardManager.ContainsData(typeof(ClipboardComponentGraphData).FullName));
            RenameCommand = new RelayCommand(ExecuteRename);
            EtherCatScanCommand = new RelayCommand(ExecuteEtherCATScan, (p) => { return true; });
            ApScanCommand = new RelayCommand(ExecuteApScan, (p) => { return true; });
            IOLinkScanCommand = new RelayCommand(ExecuteIOLinkScan, (p) => { return true; });
            // Activating is disabled as soon as any selected component is toolless, which is the
            // same rule CanExecuteCopy uses for copying.
            ActivateAllSelectedItemsCommand = new RelayCommand(o => { ActivateSelectedTools(); }, o => SelectedItems.OfType<TopologyComponentViewModel>().Count(model => model.Component.IsToollessComponent) == 0);
            AddSelectedItemCommand = new RelayCommand(ExecuteAddSelectedItem);
            ZoomToFitCommand = new RelayCommand(ExecuteZoomToFit);
            SelectAllCommand = new RelayCommand(ExecuteSelectAll);
            // Aligning and creating connections both need at least two selected items.
            AlignCommand = new RelayCommand(ExecuteAlign, o => SelectedItems.Count > 1);
            CreateConnectionsCommand = new RelayCommand(ExecuteCreateConnections, o => SelectedItems.Count > 1);
            AutoConnectCommand = new RelayCommand(ExecuteAutoConnect);
            ItemSelected += MainDiagramViewModel_ItemSelected;
        }


        #region COMMANDS

        /// <summary>
        /// Logs an exception raised inside a component manager event handler. The handler's name is
        /// taken from the failing delegate's target type and method name, for example
        /// "TopologyGraph.Add()".
        /// </summary>
        private void ComponentManagerEvents_EventException(object sender, (Delegate StackTrace, Exception Exception) e)
        {
            var deletegate = e.StackTrace;
            var targetString = deletegate.Target.GetType().Name + "." + deletegate.Method.Name + "()";
            var exceptionString = e.Exception.GetType().Name + " occurred";
            var messageString = "Message: " + e.Exception.Message + "\nTarget: " + targetString;
            _logger.Error(exceptionString + " in Component Manager Event Handler\n" + messageString, e.Exception);
        }
        public ICommand CopyCommand { get; }
        public ICommand ActivateAllSelectedItemsCommand { get; }
        public ICommand PasteCommand { get; }
        public ICommand RenameCommand { get; }
        public ICommand AddSelectedItemCommand { get; }
        public ICommand SelectAllCommand { get; }
        public ICommand EtherCatScanCommand { get; set; }
        public ICommand ApScanCommand { get; set; }
        public ICommand IOLinkScanCommand { get; set; }
        public ICommand ZoomToFitCommand { get; set; }
        public ICommand AlignCommand { get; set; }
        public ICommand CreateConnectionsCommand { get; }
        public ICommand AutoConnectCommand { get; }

        /// <summary>
        /// Raises PropertyChanged on each set, even when the value does not change.
        /// </summary>
        public bool AutoConnect
        {
            get => _autoConnect;
            set
            {
                _autoConnect = value; OnPropertyChanged();
            }
        }

        /// <summary>
        /// The telemetry value is the negation of the current flag, so it records the state after
        /// the toggle. Pressing the command while the flag is false sends "True".
        /// </summary>
        private void ExecuteAutoConnect(object parameter)
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceAutoConnect, new Dictionary<string, string>
            {
                { "IsActive", (!AutoConnect).ToString() }
            });
            AutoConnect = !AutoConnect;
        }

        public event EventHandler OnCreateConnectionsEvent;


        /// <summary>
        /// An exception from the copy workflow is logged, and the diagram gets focus back
        /// whether the copy succeeded or not.
        /// </summary>
        [MediatorMessageSink("CopyTopologyComponent")]
        private async void ExecuteCopy(object a)
        {
            _logger.Info("CopyTopologyComponent");
            _logger.Debug("Entered Copy");
            var (components, connections) = SelectedItems.ToModel(_systemInstances.ComponentManager);
            var copyAction = new CopyWorkflow(_systemInstances.ComponentManager, _systemInstances.ServiceLocator, _clipboardManager, new InstallProductSupport(_systemInstances), components, connections);
            try
            {
                await copyAction.ExecuteAsync();

            }
            catch (Exception ex)
            {
                _logger.Error("Copy of the selected components failed", ex);
            }
            _systemInstances.Mediator.NotifyColleagues("FocusMainDiagram", true);

            _logger.Debug("Leave Copy");
        }

        /// <summary>
        /// Returns false when any selected component is toolless. Connections and other item types
        /// never block a copy, so an empty selection returns true.
        /// </summary>
        private bool CanExecuteCopy(object obj)
        {
            foreach (var item in SelectedItems)
            {
                if (item is TopologyComponentViewModel model)
                {
                    if (model.Component.IsToollessComponent)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Items that existed before the paste are deselected and only the new ones are selected.
        /// The set of old items holds components and connections alike, so only pasted items end
        /// up selected.
        /// </summary>
        [MediatorMessageSink("PasteTopologyComponent")]
        private async void ExecutePaste(object _)
        {
            _logger.Info("PasteTopologyComponent (Clipboard)");

            var pasteAction = new PasteWorkflow(_systemInstances.ComponentManager, _clipboardManager);
            var oldComponents = Items.ToHashSet();
            await pasteAction.ExecuteAsync();

            foreach (var item in Items)
            {
                // Comparing against the snapshot selects new items and deselects the rest in a
                // single pass, with no separate clear step.
                item.IsSelected = !oldComponents.Contains(item);
            }
            OnSelectionChanged();

            _systemInstances.Mediator.NotifyColleagues("FocusMainDiagram", true);
            // Runs after OnSelectionChanged, so the telemetry is built from the selection that was
            // just applied.
            TrackEvent();
        }



        /// <summary>
        /// Sends paste telemetry with the distinct order codes of the selected components and a
        /// count of them. For example, three selected devices with order codes A, A and B give "A,
        /// B" and an Amount of 3.
        /// </summary>
        private void TrackEvent()
        {
            var deviceTypes = new List<string>();
            // The query is lazy and runs twice, once for the loop and once for Count, so both
            // passes read SelectedItems as it is at that moment.
            var topologyComponentViewModels = SelectedItems.Where(x => x is TopologyComponentViewModel { Component: not null });
            foreach (var item in topologyComponentViewModels)
            {
                if (item is TopologyComponentViewModel selectedItem)
                {
                    var orderNumber = selectedItem.Component.MainEngineeringComponent.Product.OrderCode;
                    // A list plus Contains removes duplicates while keeping the order in which
                    // codes first appear.
                    if (!deviceTypes.Contains(orderNumber))
                    {
                        deviceTypes.Add(orderNumber);
                    }
                }
            }

            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceDevicePaste, new Dictionary<string, string>
            {
                { "DeviceType(s)", string.Join(", ", deviceTypes) }
            }, new Dictionary<string, double>
            {
                { "Amount", topologyComponentViewModels.Count() }
            });
        }

        /// <summary>
        /// Renaming happens only when exactly one item is selected and that item is a component.
        /// Otherwise the command does nothing.
        /// </summary>
        private void ExecuteRename(object sender)
        {
            if (SelectedItems.Count == 1 && SelectedItems[0] is TopologyComponentViewModel model)
            {
                model.BeginRename();
            }
        }

        /// <summary>
        /// Sends the single selected item through AddItemCommand. With no selection or more than
        /// one item selected, nothing happens.
        /// </summary>
        protected void ExecuteAddSelectedItem(object parameter)
        {
            if (SelectedItems.Count == 1)
            {
                AddItemCommand.Execute(SelectedItems[0]);
            }
        }

        /// <summary>
        /// Sets IsSelected on every item and then raises one selection change, rather than one per
        /// item.
        /// </summary>
        private void ExecuteSelectAll(object parameter)
        {
            foreach (var item in Items)
            {
                item.IsSelected = true;
            }
            OnSelectionChanged();
        }


        /// <summary>
        /// Acts on the first selected item only, and only when it is a component view model.
        /// Anything else returns without a scan.
        /// </summary>
        private void ExecuteEtherCATScan(object sender)
        {
            var vm = (SelectedItems != null && SelectedItems.Count > 0) ? SelectedItems[0] as TopologyComponentViewModel : null;
            if (vm == null)
                return;

            vm.PopupScanCoDeSysSlaves(64);
        }

        /// <summary>
        /// Uses the same first-selected-item rule as the EtherCAT scan, and opens the AP scan
        /// popup.
        /// </summary>
        private void ExecuteApScan(object sender)
        {
            var vm = (SelectedItems != null && SelectedItems.Count > 0) ? SelectedItems[0] as TopologyComponentViewModel : null;
            if (vm == null)
                return;

            vm.PopupScanApSlaves();
        }

        /// <summary>
        /// Uses the same first-selected-item rule, and opens the IO-Link scan popup.
        /// </summary>
        private void ExecuteIOLinkScan(object sender)
        {
            var vm = (SelectedItems != null && SelectedItems.Count > 0) ? SelectedItems[0] as TopologyComponentViewModel : null;
            if (vm == null)
                return;

            vm.PopupScanIOLinkSlaves();
        }

        /// <summary>
        /// A bool parameter decides whether ZoomToFit prefers the selection. A null or non-bool
        /// parameter means false.
        /// </summary>
        private void ExecuteZoomToFit(object parameter)
        {
            var preferSelection = false;
            if (parameter is bool preferSelectionValue)
            {
                preferSelection = preferSelectionValue;
            }
            ZoomToFit(preferSelection);
        }

        /// <summary>
        /// Maps the string parameter to one of four align calls. Any other string, or a parameter
        /// that is not a string, does nothing.
        /// </summary>
        private void ExecuteAlign(object parameter)
        {
            if (parameter is string orientation)
            {
                switch (orientation)
                {
                    case "top":
                        AlignTop();
                        break;

                    case "bottom":
                        AlignBottom();
                        break;

                    case "left":
                        AlignLeft();
                        break;

                    case "right":
                        AlignRight();
                        break;
                }
            }
        }

        /// <summary>
        /// Raises OnCreateConnectionsEvent with null event args, and only when the parameter is a
        /// list of SelectableTopologyItemViewModelBase. The list's contents are not used.
        /// </summary>
        private void ExecuteCreateConnections(object parameter)
        {
            if (parameter is List<SelectableTopologyItemViewModelBase> items)
            {
                OnCreateConnectionsEvent?.Invoke(this, null);
            }
        }

        /// <summary>
        /// The base call runs first. The item is then recorded in TopologyGraph, and a connection
        /// is also attached to the Connections list of both end components, which
        /// ExecuteRemoveItemCommand and SelectLinkedConnections later read.
        /// </summary>
        protected override void ExecuteAddItemCommand(object parameter)
        {
            base.ExecuteAddItemCommand(parameter);
            var componentViewModel = parameter as TopologyComponentViewModel;
            if (componentViewModel != null)
            {
                TopologyGraph.Add(componentViewModel);
            }

            var connectionViewModel = parameter as TopologyConnectionViewModel;
            if (connectionViewModel != null)
            {
                // The casts need both connector DataItems to be TopologyComponentViewModel
                // instances. Any other type throws InvalidCastException after the graph has
                // already been updated.
                TopologyGraph.Add(connectionViewModel.SourceConnectorViewModel.DataItem, connectionViewModel.SinkConnectorViewModel.DataItem, connectionViewModel);
                ((TopologyComponentViewModel)connectionViewModel.SourceConnectorViewModel.DataItem).Connections.Add(connectionViewModel);
                ((TopologyComponentViewModel)connectionViewModel.SinkConnectorViewModel.DataItem).Connections.Add(connectionViewModel);
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting topology items, using a dialog that names the item
        /// when there is one and gives the count when there are several. ResultEx waits for the
        /// answer, and Cancel stops the delete. A selection with no topology items is deleted
        /// without asking.
        /// </summary>
        protected override void ExecuteDeleteSelectedItemsCommand(object parameter)
        {
            if (SelectedItems.OfType<TopologyItemViewModel>().Any())
            {
                var numberOfSelected = SelectedItems.OfType<TopologyItemViewModel>().Count();
                if (numberOfSelected == 1)
                {
                    var item = SelectedItems.OfType<TopologyItemViewModel>().First();
                    if (_dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeleteDeviceMessage, item.Name), Resources.Suite_DeleteDevice_Caption, icon: DialogIcon.Warning, buttons: DialogButtons.OkCancelDialogButtons).ResultEx() == (int)MessageResult.Cancel) return;
                }
                else if (_dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeleteDevicesMessage, numberOfSelected), Resources.Suite_DeleteDevice_Caption, icon: DialogIcon.Warning, buttons: DialogButtons.OkCancelDialogButtons).ResultEx() == (int)MessageResult.Cancel) return;
            }
            base.ExecuteDeleteSelectedItemsCommand(parameter);
        }

        /// <summary>
        /// Blocks deleting while the right sidebar has focus, so a delete input aimed at the
        /// sidebar does not remove diagram items.
        /// </summary>
        protected override bool CanExecuteDeleteSelectedItemsCommand(object parameter)
        {
            if (_systemInstances.MainNavigator.WorkSpaceViewModel.IsRightSidebarFocused)
            {
                return false;
            }

            return base.CanExecuteDeleteSelectedItemsCommand(parameter);
        }

        /// <summary>
        /// Handles both item kinds before the base removal. For a component it clears the
        /// clipboard. For a connection it detaches the connection from both end components'
        /// Connections lists and then from TopologyGraph.
        /// </summary>
        protected override void ExecuteRemoveItemCommand(object parameter)
        {
            var componentViewModel = parameter as TopologyComponentViewModel;
            if (componentViewModel != null)
            {
                // Whether the component is selected must be read before it is removed.
                // OnSelectionChanged is raised only when a selected item went away.
                var isSelectionChanged = componentViewModel.IsSelected;

                TopologyGraph.Remove(componentViewModel);

                if (isSelectionChanged)
                {
                    OnSelectionChanged();
                }

                // Each removed component clears the clipboard, whether or not that component was
                // part of the copied data.
                ClearClipboard();
            }

            var connectionViewModel = parameter as TopologyConnectionViewModel;
            if (connectionViewModel != null)
            {
                var sourceConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SourceConnectorViewModel;
                var sinkConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SinkConnectorViewModel;
                sourceConnectorViewModel.ComponentViewModel.Connections.Remove(connectionViewModel);
                sinkConnectorViewModel.ComponentViewModel.Connections.Remove(connectionViewModel);

                TopologyGraph.Remove(connectionViewModel);
            }
            base.ExecuteRemoveItemCommand(parameter);
        }

        /// <summary>
        /// A component may be removed only when the component manager returns Success. A connection
        /// is checked as the whole set of network connections of its type on its source component,
        /// so the removal is allowed only if every connection in that set can go.
        /// </summary>
        protected override bool CanRemoveItem(object parameter)
        {
            var componentViewModel = parameter as TopologyComponentViewModel;
            if (componentViewModel != null)
            {
                return (_componentManager.CanRemoveComponent(componentViewModel.Component) == ComponentResult.Success);
            }

            var connectionViewModel = parameter as TopologyConnectionViewModel;
            if (connectionViewModel != null)
            {
                var sourceConnector = (connectionViewModel.SourceConnectorViewModel as TopologyComponentConnectorViewModel)?.Connector;
                if (sourceConnector != null)
                {
                    var component = sourceConnector.Component as SuiteComponent;
                    if (component != null)
                    {
                        var connections = _componentManager.ComponentGraph.GetNetworkConnections(component, sourceConnector.ConnectionType);
                        return (_componentManager.CanRemoveConnections(connections) == ConnectionResult.Success);
                    }
                }
            }
            return base.CanRemoveItem(parameter);
        }

        /// <summary>
        /// Expands each selected connection into the whole network of connections of the same type.
        /// Each one is deselected first, because SelectLinkedConnections skips connections that are
        /// already selected and would otherwise stop at once.
        /// </summary>
        private void ExecuteSelectNetworkCommand(object obj)
        {
            var selectedConnections = SelectedItems.OfType<TopologyConnectionViewModel>().ToList();
            selectedConnections.ForEach(e => { e.IsSelected = false; });
            foreach (var connection in selectedConnections)
            {
                var selectedConnectionsList = new List<TopologyConnectionViewModel> { connection };
                SelectLinkedConnections(selectedConnectionsList, connection.Type);
            }
        }

        /// <summary>
        /// Selecting a component that is not marked as copied clears the clipboard, so a later
        /// paste cannot use data from an older selection.
        /// </summary>
        private void MainDiagramViewModel_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (e.SelectedItem is TopologyComponentViewModel item && !item.IsCopied)
                _clipboardManager.ClearClipboard();
        }

        private void ClearClipboard()
        {
            _clipboardManager.ClearClipboard();
        }

        /// <summary>
        /// A failed clipboard operation shows an error dialog. Otherwise IsCopied is set on each
        /// component view model, true when its component Id appears in the clipboard graph and
        /// false when it does not. With no graph data on the clipboard, every flag is cleared.
        /// </summary>
        private void OnClipboardChanged(object sender, EventArgs eventArgs)
        {
            if (eventArgs is ClipboardEventArgs typedEventArgs && !typedEventArgs.Success)
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_CopyFailed_Message,
                    Resources.Suite_CopyFailed_Caption, icon: DialogIcon.Error, buttons: DialogButtons.Ok);
            }
            else
            {
                if (_clipboardManager.ContainsData<ClipboardComponentGraphData>())
                {
                    var plugInGraph = _clipboardManager.PasteFromClipboard<ClipboardComponentGraphData>();

                    // This is a left outer join: each component view model is paired with its
                    // matching clipboard entry, or with null when none exists. The Guid? cast lets
                    // the Id be compared with the clipboard entry's Id.
                    var itemModelPairs = from item in Items.OfType<TopologyComponentViewModel>()
                                         join componentData in plugInGraph.Components on (Guid?)item.Component.Id equals componentData.Id into cis
                                         from componentData in cis.DefaultIfEmpty()
                                         select (item, componentData);

                    foreach (var (itemViewModel, localComponentData) in itemModelPairs)
                    {
                        itemViewModel.IsCopied = localComponentData != null;
                    }
                }
                else
                {
                    foreach (var item in Items.OfType<TopologyComponentViewModel>().Where(i => i.IsCopied))
                    {
                        item.IsCopied = false;
                    }
                }
            }
        }

        #endregion

        #region COMPONENT MANAGER EVENTS

        /// <summary>
        /// Runs the action with the suspension flag set, and the finally block clears the flag even
        /// when the action throws. Otherwise one failure would stop all later diagram edits from
        /// reaching the data model.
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
        /// Only connections that already have a view model in the diagram are removed. The removal
        /// runs suspended so it is not sent back to the component manager.
        /// </summary>
        private void ComponentManager_ConnectionRemoved(object sender, SuiteConnection connection)
        {
            var connectionViewModel = GetConnectionViewModel(connection.SourceConnector, connection.TargetConnector);
            if (connectionViewModel == null) return;

            SuspendDataModelUpdate(() => ExecuteRemoveItemCommand(connectionViewModel));
        }

        /// <summary>
        /// A connection that already has a view model, for example one drawn in the diagram and
        /// then written to the manager, is skipped to avoid a duplicate. Otherwise the view model
        /// is built from the matching connector view models on both end components.
        /// </summary>
        private void ComponentManager_ConnectionAdded(object sender, SuiteConnection connection)
        {
            var connectionViewModel = GetConnectionViewModel(connection.SourceConnector, connection.TargetConnector);
            if (connectionViewModel != null) return;

            SuspendDataModelUpdate(() =>
            {
                var sourceComponentViewModel = GetComponentViewModel(connection.SourceComponent);
                var targetComponentViewModel = GetComponentViewModel(connection.TargetComponent);
                var sourceConnectorViewModel = sourceComponentViewModel.Connectors.OfType<TopologyComponentConnectorViewModel>().FirstOrDefault(cvm => cvm.Connector == connection.SourceConnector);
                var sinkConnectorViewModel = targetComponentViewModel.Connectors.OfType<TopologyComponentConnectorViewModel>().FirstOrDefault(cvm => cvm.Connector == connection.TargetConnector);

                ExecuteAddItemCommand(new TopologyConnectionViewModel(_componentManager, sourceConnectorViewModel, sinkConnectorViewModel));
                OnSelectionChanged();
            });
        }

        /// <summary>
        /// Connections are removed before components. Removing a connection reads the Connections
        /// lists and connector view models of its end components, which must still be present at
        /// that point.
        /// </summary>
        private void ComponentManager_Cleared(object sender, EventArgs e)
        {
            SuspendDataModelUpdate(() =>
            {
                // ToArray takes a copy, because removing items changes Items while the loop runs.
                foreach (var connectionViewModel in Items.OfType<TopologyConnectionViewModel>().ToArray())
                {
                    ExecuteRemoveItemCommand(connectionViewModel);
                }

                foreach (var componentViewModel in Items.OfType<TopologyComponentViewModel>().ToArray())
                {
                    ExecuteRemoveItemCommand(componentViewModel);
                }
            });
        }

        /// <summary>
        /// Removes the view model without writing back to the manager, then detaches the connector
        /// and parameter handlers that ComponentManager_ComponentAdded attached. A component with
        /// no view model returns early, which matches ComponentAdded attaching handlers only when
        /// it created a view model.
        /// </summary>
        private void ComponentManager_ComponentRemoved(object sender, SuiteComponent component)
        {
            var componentViewModel = GetComponentViewModel(component);
            if (componentViewModel == null) return;

            SuspendDataModelUpdate(() =>
            {
                _logger.Info($"ExecuteRemoveItemCommand: {component.Name}");
                ExecuteRemoveItemCommand(componentViewModel);
            });

            foreach (var connector in ((Component)component).GetConnectors())
            {
                ((ItemBase)connector).ParameterSet.ParametersChanged -= ConnectorParametersChanged;
            }

            ((Component)component).AddedConnector -= ComponentConnectorAdded;
            ((Component)component).RemovedConnector -= ComponentConnectorRemoved;
        }

        /// <summary>
        /// Creates and selects a view model for a component that has none yet. When the add came
        /// from AddSelectedTopologyComponent, it may then connect the new component to the
        /// components that were selected before, and finally it subscribes to connector and
        /// parameter changes. A component that already has a view model is ignored.
        /// </summary>
        private void ComponentManager_ComponentAdded(object sender, SuiteComponent component)
        {
            var componentViewModel = GetComponentViewModel(component);

            if (componentViewModel == null)
            {
                SuspendDataModelUpdate(() =>
                {
                    _logger.Info($"ExecuteAddItemCommand: {component.Name}");

                    // Each new view model takes the next _id and copies the diagram's current
                    // Zoom.
                    componentViewModel = new TopologyComponentViewModel(_systemInstances, _id++, this, component) { Zoom = Zoom };

                    ExecuteAddItemCommand(componentViewModel);

                    // When pasting, the right side bar selection needs to be kept rather than clearing it
                    KeepRightSidebarSelection = true;

                    componentViewModel.IsSelected = true;

                    OnSelectionChanged();
                });

                // PreviousSelectedItems is filled by AddSelectedTopologyComponent before it clears
                // the selection. It is cleared at the end of this block, so it is used for one
                // added component only.
                if (PreviousSelectedItems.Any())
                {
                    // Candidate targets are the new component's SourceMaster connectors that carry
                    // the AutoConnect attribute.
                    var autoConnectTargets = componentViewModel.Connectors.OfType<TopologyComponentConnectorViewModel>().Where(c => c.Connector.Role == ConnectorRole.SourceMaster && c.Connector.Attributes.HasFlag(ConnectorAttributes.AutoConnect)).ToList();
                    foreach (var selected in PreviousSelectedItems.OfType<TopologyComponentViewModel>())
                    {
                        // For each previously selected component, the loop walks its SinkSlave
                        // connectors that carry AutoConnect. Despite its name, sourceConnector
                        // holds that sink-side connector, and the factory may swap the ends later.
                        foreach (var sourceConnector in selected.Connectors.OfType<TopologyComponentConnectorViewModel>().Where(c => c.Connector.Role == ConnectorRole.SinkSlave && c.Connector.Attributes.HasFlag(ConnectorAttributes.AutoConnect)).ToList())
                        {
                            // A connector that already takes part in any connection of its own
                            // component is skipped.
                            if (sourceConnector.ComponentViewModel.Connections.Any(c => c.SourceConnector == sourceConnector.Connector || c.TargetConnector == sourceConnector.Connector))
                                continue;

                            // Only the first target with the same connection type is tried. If
                            // none matches, the loop moves on to the next connector.
                            var autoMatTarget = autoConnectTargets.FirstOrDefault(c => c.Connector.ConnectionType == sourceConnector.Connector.ConnectionType);
                            if (autoMatTarget == null)
                                continue;

                            var canConnect = _componentManager.CanConnect(sourceConnector.Connector, autoMatTarget.Connector);
                            // A CanConnect result whose integer value lies from 1 through 15 skips
                            // the pair. A value of 0, or of 16 and above, goes on to connect.
                            if ((int)canConnect is > 0 and < 16)
                                continue;

                            // With AutoConnect on, the connection is added without asking. The
                            // break ends the inner loop, so each previously selected component
                            // gets at most one automatic connection.
                            if (AutoConnect == true)
                            {
                                var connection = ConnectionFactory.CreateConnection(sourceConnector, autoMatTarget);
                                // This call runs outside SuspendDataModelUpdate, so any change it
                                // makes to Items reaches ItemCollectionChanged and the new
                                // connection is written to the component manager.
                                ExecuteAddItemCommand(connection);
                                break;
                            }

                            // The question is asked once per previously selected component, and
                            // ResultEx waits for the answer. Any answer other than Yes leaves
                            // AutoConnect off and skips this component. Yes turns AutoConnect on,
                            // so later candidates connect without asking.
                            var result = _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_AutoConnectDialogTitle, Resources.Suite_AutoConnectDialogText, DialogIcon.Information, new Guid("{E135A606-258C-4965-AB7E-DDD514B9863B}"), false, DialogButtons.YesNoDialogButtons).ResultEx();
                            if (result != (int)MessageResult.Yes) break;
                            AutoConnect = true;
                            var connection2 = ConnectionFactory.CreateConnection(sourceConnector, autoMatTarget);
                            ExecuteAddItemCommand(connection2);
                            break;
                        }
                    }

                    PreviousSelectedItems.Clear();
                }

                // These subscriptions are made only after a view model has been created, and they
                // are undone in ComponentManager_ComponentRemoved.
                component.AddedConnector += ComponentConnectorAdded;
                component.RemovedConnector += ComponentConnectorRemoved;
                foreach (var connector in ((Component)component).GetConnectors())
                {
                    ((ItemBase)connector).ParameterSet.ParametersChanged += ConnectorParametersChanged;
                }
            }
        }

        /// <summary>
        /// Drives one progress dialog across the tool-creation states. Started always opens a new
        /// dialog. Ongoing opens one if none exists yet, then updates its caption and message.
        /// Ended completes the dialog and forgets it, and does nothing when no dialog is open.
        /// </summary>
        private void ComponentManager_ToolCreationProgress(object sender, ToolCreationProgressEventArgs e)
        {
            ProgressDialogViewModel CreateProgress(ToolCreationProgressEventArgs args)
            {
                var progress = new ProgressDialogViewModel
                {
                    // If creating project, there is no component, and therefore caption would be empty string
                    Caption = args.Component != null ? string.Format(Core.Properties.Resources.SuiteCore_CaptionInitiatingNamedComponent, args.Component.Name) : string.Empty
                };
                // The returned task is not awaited, so the dialog opens while the view model is
                // handed back and filled with later updates.
                _systemInstances.DialogService.ShowProgressDialogAsync(progress);
                return progress;
            }

            switch (e.State)
            {
                case ProgressState.Started:
                    _toolCreationProgressViewModel = CreateProgress(e);
                    break;

                case ProgressState.Ongoing:
                    var progressDialogViewModel = _toolCreationProgressViewModel ?? (_toolCreationProgressViewModel = CreateProgress(e));
                    // If creating project, there is no component, and therefore caption would be empty string
                    progressDialogViewModel.Caption = e.Component != null ? string.Format(Core.Properties.Resources.SuiteCore_CaptionInitiatingNamedComponent, e.Component.Name) : string.Empty;
                    progressDialogViewModel.Message = e.Message;
                    break;

                case ProgressState.Ended:
                    _toolCreationProgressViewModel?.FireCompleted();
                    _toolCreationProgressViewModel = null;
                    break;
            }
        }

        /// <summary>
        /// Detaches the parameter handler from a connector removed from a tracked component, so it
        /// no longer triggers activation.
        /// </summary>
        private void ComponentConnectorRemoved(object sender, Connector connector)
        {
            connector.ParameterSet.ParametersChanged -= ConnectorParametersChanged;
        }

        /// <summary>
        /// Attaches the parameter handler to a connector added later, so it is treated like the
        /// connectors subscribed in ComponentManager_ComponentAdded.
        /// </summary>
        private void ComponentConnectorAdded(object sender, Connector connector)
        {
            connector.ParameterSet.ParametersChanged += ConnectorParametersChanged;
        }

        /// <summary>
        /// Parameter changes lead to activation only for connectors that include the Activate
        /// action and for components whose tool has not been created yet. The work is marshalled to
        /// the UI dispatcher when the event arrives on another thread.
        /// </summary>
        private void ConnectorParametersChanged(object sender, string[] e)
        {
            // The cast assumes the sender is a ParameterSet whose ParentItem is a Connector. Any
            // other sender throws InvalidCastException.
            var connectorParameterSet = (ParameterSet)sender;
            var connector = (Connector)connectorParameterSet.ParentItem;

            if ((connector.Actions & DeviceAction.Activate) != DeviceAction.Activate)
                return;

            var component = (SuiteComponent)connector.Component;
            if (_componentManager.IsComponentToolCreated(component))
                return;

            if (_dispatcher.CheckAccess())
            {
                ConnectorParametersChanged(component, connector, connectorParameterSet, e);
            }
            else
            {
                _dispatcher.InvokeAsync(() => ConnectorParametersChanged(component, connector, connectorParameterSet, e));
            }
        }

        /// <summary>
        /// Activates the component only while it still has a view model in the diagram. skipUi is
        /// true here, so no tab is opened for it.
        /// </summary>
        private void ConnectorParametersChanged(SuiteComponent component, Connector connector, ParameterSet parameterSet, string[] parameters)
        {
            var topologyComponentViewModel = Items.OfType<TopologyComponentViewModel>().FirstOrDefault(c => c.Component == component);
            if (topologyComponentViewModel == null) return;

            InternalActivateComponent(new[] { topologyComponentViewModel.Component }, true);
        }

        /// <summary>
        /// Runs ActivateComponentsWorkflow over the given components. For each component the
        /// callback either completes at once when skipUi is true, or opens a tab through the main
        /// navigator. Callers in this class do not await the returned task.
        /// </summary>
        private Task InternalActivateComponent(IEnumerable<SuiteComponent> components, bool skipUi)
        {
            var activateComponentsWorkflow = new ActivateComponentsWorkflow(
                new InstallProductSupport(_systemInstances),
                _systemInstances.ComponentManager, _systemInstances.JobStore,
                components,
                (component, progress) => skipUi ? Task.CompletedTask : _systemInstances.MainNavigator.AddTabAsync(component, progress));
            return activateComponentsWorkflow.ExecuteAsync();
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Returns the first component whose connection string yields a MAC equal to the given
        /// text, or null. The comparison is ordinal and case-sensitive, so "AA" and "aa" do not
        /// match.
        /// </summary>
        public TopologyItemViewModel FindTopologyItemByMac(string mac)
        {
            foreach (var item in Items.OfType<TopologyComponentViewModel>())
            {
                if (item.Component.ConnectionString.TryGetMac(out var otherMac) && otherMac == mac)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first topology item with exactly this name, or null when no item has it.
        /// </summary>
        public TopologyItemViewModel FindTopologyItemByName(string name)
        {
            return Items.OfType<TopologyItemViewModel>().FirstOrDefault(item => item.Name == name);
        }

        /// <summary>
        /// Matches on the component reference and returns null when the component has no view
        /// model.
        /// </summary>
        public TopologyComponentViewModel GetComponentViewModel(SuiteComponent component)
        {
            return Items.OfType<TopologyComponentViewModel>().FirstOrDefault(vm => vm.Component == component);
        }

        /// <summary>
        /// Finds the connector's view model through its owning component. SingleOrDefault throws if
        /// two connector view models wrap the same connector.
        /// </summary>
        public TopologyComponentConnectorViewModel GetConnectorViewModel(Connector connector)
        {
            var componentViewModel = GetComponentViewModel((SuiteComponent)connector.Component);
            if (componentViewModel == null) return null;

            return componentViewModel.Connectors.OfType<TopologyComponentConnectorViewModel>().SingleOrDefault(cvm => cvm.Connector == connector);
        }

        /// <summary>
        /// Matches a connection in either direction, so passing (A, B) also finds a connection
        /// stored as (B, A). Connections whose ends are not topology component connectors are
        /// skipped.
        /// </summary>
        public TopologyConnectionViewModel GetConnectionViewModel(Connector sourceConnector, Connector targetConnector)
        {
            foreach (var item in Items.OfType<TopologyConnectionViewModel>())
            {
                var sourceConnectionViewModel = item.SourceConnectorViewModel as TopologyComponentConnectorViewModel;
                var targetConnectionViewModel = item.SinkConnectorViewModel as TopologyComponentConnectorViewModel;
                if (sourceConnectionViewModel != null && targetConnectionViewModel != null)
                {
                    if ((sourceConnectionViewModel.Connector == sourceConnector && targetConnectionViewModel.Connector == targetConnector) ||
                        (sourceConnectionViewModel.Connector == targetConnector && targetConnectionViewModel.Connector == sourceConnector))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Deleting pushes the removal to the data model directly. Because RemoveItemsFromDataModel
        /// leaves out anything already gone from the manager, a second pass over the same items
        /// sends nothing.
        /// </summary>
        protected override void OnDeletingSelectedItems(ReadOnlyCollection<SelectableTopologyItemViewModelBase> items)
        {
            base.OnDeletingSelectedItems(items);
            RemoveItemsFromDataModel(items);
        }

        /// <summary>
        /// Forwards diagram-side additions and removals to the data model unless a manager-driven
        /// update is in progress. Other actions such as Reset or Replace are not forwarded.
        /// </summary>
        private void ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (_datamodelUpdateSuspended)
                return;

            if (args.Action == NotifyCollectionChangedAction.Add)
            {
                AddItemsToDataModel(new ReadOnlyCollection<SelectableTopologyItemViewModelBase>(args.NewItems.OfType<SelectableTopologyItemViewModelBase>().ToList()));
            }

            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                RemoveItemsFromDataModel(new ReadOnlyCollection<SelectableTopologyItemViewModelBase>(args.OldItems.OfType<SelectableTopologyItemViewModelBase>().ToList()));
            }
        }


        /// <summary>
        /// Collects connections whose exact source and target pair is not yet known to the
        /// component manager and sends them in one workflow. The workflow is not awaited, and its
        /// errors go to ApplyExceptionHandler. Component additions are not sent from here.
        /// </summary>
        private void AddItemsToDataModel(ReadOnlyCollection<SelectableTopologyItemViewModelBase> items)
        {
            List<(Connector source, Connector sink)> connectionsToAdd = null;

            foreach (var connectionViewModel in items.OfType<TopologyConnectionViewModel>())
            {
                var sourceConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SourceConnectorViewModel;
                var sinkConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SinkConnectorViewModel;
                var sourceConnector = sourceConnectorViewModel.Connector;
                var targetConnector = sinkConnectorViewModel.Connector;
                // The check is direction-sensitive: an existing connection stored as target to
                // source does not count as a match.
                var oldConnection = _componentManager.Connections.Any(connection => connection.SourceConnector == sourceConnector && connection.TargetConnector == targetConnector);
                if (!oldConnection)
                {
                    (connectionsToAdd ?? (connectionsToAdd = new List<(Connector source, Connector sink)>())).Add((sourceConnector, targetConnector));
                }
            }

            if (connectionsToAdd != null)
            {
                var action = new UpdateDatamodelWorkflow(_systemInstances.ComponentManager, _systemInstances.DataModelRunner)
                {
                    ConnectionsToAdd = connectionsToAdd,
                };
                action.ExecuteAsync().ApplyExceptionHandler(null);
            }
        }

        /// <summary>
        /// Collects the connections and components that still exist in the component manager and
        /// removes them in one workflow. Unlike the add path, this blocks with WaitEx until the
        /// workflow has finished.
        /// </summary>
        private void RemoveItemsFromDataModel(ReadOnlyCollection<SelectableTopologyItemViewModelBase> items)
        {
            List<(Connector source, Connector sink)> connectionsToRemove = null;
            List<SuiteComponent> componentsToRemove = null;

            foreach (var connectionViewModel in items.OfType<TopologyConnectionViewModel>())
            {
                var sourceConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SourceConnectorViewModel;
                var sinkConnectorViewModel = (TopologyComponentConnectorViewModel)connectionViewModel.SinkConnectorViewModel;
                var sourceConnector = sourceConnectorViewModel.Connector;
                var targetConnector = sinkConnectorViewModel.Connector;

                // Connections the manager no longer knows, for example ones already removed by a
                // manager event, are left out.
                if (_componentManager.GetConnections(sourceConnector, targetConnector).Any())
                {
                    (connectionsToRemove ?? (connectionsToRemove = new List<(Connector source, Connector sink)>())).Add((sourceConnector, targetConnector));
                }
            }

            foreach (var topologyComponentViewModel in items.OfType<TopologyComponentViewModel>())
            {
                // Components not in the manager's Components collection are left out, so a
                // component the manager has already removed is not removed a second time.
                if (_componentManager.Components.Contains(topologyComponentViewModel.Component))
                {
                    (componentsToRemove ?? (componentsToRemove = new List<SuiteComponent>())).Add(topologyComponentViewModel.Component);
                }
            }

            // The workflow runs only when at least one list was created. Either list may be null
            // when it is handed over.
            if (componentsToRemove != null || connectionsToRemove != null)
            {
                var action = new UpdateDatamodelWorkflow(_systemInstances.ComponentManager, _systemInstances.DataModelRunner)
                {
                    ComponentsToRemove = componentsToRemove,
                    ConnectionsToRemove = connectionsToRemove,
                };
                action.ExecuteAsync().ApplyExceptionHandler(null).WaitEx();
            }
        }

        #endregion

        /// <summary>
        /// Set once in the constructor to a DiagramConnectionFactory, and also used by the
        /// auto-connect step in ComponentManager_ComponentAdded.
        /// </summary>
        public override IConnectionFactory ConnectionFactory { get; }
        public TopologyGraph TopologyGraph { get; }
        public LogicalTopologyGraph LogicalTopologyGraph { get; }

        #region Drag and Drop

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Offers a copy effect for a catalog product, a scanned Device, or a non-empty sequence of
        /// CoDeSys device wrappers. For any other data the effect is left as it was.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            if (dropInfo.Data is ProductViewModel
                || dropInfo.Data is Device
                || dropInfo.Data is IEnumerable<CodesysDeviceWrapper> wrapper && wrapper.Any())
            {
                dropInfo.Effects = DragDropEffects.Copy;
            }
        }

        public void DragLeave(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Sends each accepted drop type to its own add path, with a target point 30 units left of
        /// and above the drop position. A product goes through its catalog's drop command, a Device
        /// is tracked in telemetry and then added, and CoDeSys devices are imported.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            var importPoint = new Point(dropInfo.DropPosition.X - 30, dropInfo.DropPosition.Y - 30);

            if (dropInfo.Data is ProductViewModel productViewModel)
            {
                productViewModel.Catalog.AddComponentWithDropCommand.Execute((productViewModel, false, importPoint));
            }
            else if (dropInfo.Data is Device item)
            {
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabScanAddDevice, new Dictionary<string, string>
                {
                    { "InsertionType", "DragAndDrop" },
                    { "AddedDeviceType", item.DeviceType }
                });
                // Dropped devices are passed with false, so they are not marked as placed on
                // purpose, while the computed point is still passed along.
                AddIDeviceToComponents((item, false, importPoint));
            }
            else if (dropInfo.Data is IEnumerable<CodesysDeviceWrapper> devices)
            {
                AddCoDeSysDevicesToProject(devices, isPositionSetIntentionally: false, importPoint: importPoint);
            }
        }

        #endregion

        /// <summary>
        /// Clears the selection and resets the catalog popup, then zooms to fit with the selection
        /// preferred. It stops early when there is no catalog popup, or when LinkedScrollViewer is
        /// not a ScrollViewer.
        /// </summary>
        public void Reset()
        {
            ClearSelectedItemsCommand.Execute(null);
            if (CatalogPopupViewModel == null)
                return;
            CatalogPopupViewModel.Reset();
            if (LinkedScrollViewer is not System.Windows.Controls.ScrollViewer)
                return;
            ExecuteZoomToFit(true);
        }

        /// <summary>
        /// Quotes and joins the entries, with commas between them and "and" before the last. For
        /// example, ["a", "b", "c"] becomes 'a', 'b' and 'c'. An empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string RenderEnumeration(string[] enumeration)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append('\'');
            stringBuilder.Append(enumeration[0]);
            for (var extrensionIndex = 1; extrensionIndex < enumeration.Length - 1; extrensionIndex++)
            {
                stringBuilder.Append("', '");
                stringBuilder.Append(enumeration[extrensionIndex]);
            }
            stringBuilder.Append("' and '");
            stringBuilder.Append(enumeration[enumeration.Length - 1]);
            stringBuilder.Append('\'');

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Writes one line per scanned device, indented by four spaces per level, and recurses into
        /// sub-devices with the indent raised by one. A device without DevDesc is written by name
        /// only.
        /// </summary>
        private void Dump(StringBuilder builder, int indent, ICdsScannedDevice scannedDevice)
        {
            builder.Append(new string(' ', indent * 4));

            var devDesc = scannedDevice.DevDesc;
            if (devDesc != null)
            {
                builder.Append($"Name = {scannedDevice.DeviceName}, Type={devDesc.DeviceIdentification.Type}, Id={devDesc.DeviceIdentification.Id}, Version = {devDesc.DeviceIdentification.Version}\n");
            }
            else
            {
                builder.Append("Name = " + scannedDevice.DeviceName + "\n");
            }

            foreach (var subDevice in scannedDevice.SubDevices)
            {
                Dump(builder, indent + 1, subDevice);
            }
        }

        /// <summary>
        /// Mediator entry point that imports devices with no intended position and no import point.
        /// </summary>
        [MediatorMessageSink("AddCoDeSysDevicesToProject")]
        private void AddCoDeSysDevicesToProject(IEnumerable<CodesysDeviceWrapper> devicesToImport)
        {
            AddCoDeSysDevicesToProject(devicesToImport, false, null);
        }

        /// <summary>
        /// Builds the import workflow for the current project and starts it without awaiting, so
        /// the caller returns before the devices are added.
        /// </summary>
        private void AddCoDeSysDevicesToProject(IEnumerable<CodesysDeviceWrapper> devicesToImport, bool isPositionSetIntentionally, Point? importPoint)
        {
            var addDeviceAction = new AddCodesysDevicesToProjectsWorkflow(_systemInstances.ProjectManager.CurrentToolSuiteProject, _systemInstances.ComponentManager, _systemInstances.DataModelRunner,
                                                                          devicesToImport, isPositionSetIntentionally, importPoint);
            addDeviceAction.ExecuteAsync();
        }

        /// <summary>
        /// Adds one component per engineering component, one at a time, and awaits each before the
        /// next. A catalog item is used when one is given; otherwise a component is created with
        /// the controller image. Each name is made unique from the engineering component's default
        /// name.
        /// </summary>
        [MediatorMessageSink("ImportEngineeringComponents")]
        private async void ImportEngineeringComponents(IEnumerable<(EngineeringComponentData engineeringComponent, SuiteCatalogItem catalogItem)> devices)
        {
            foreach (var (engineeringComponent, catalogItem) in devices)
            {
                if (catalogItem != null)
                {
                    await _systemInstances.DataModelRunner.Run(() => _systemInstances.ComponentManager.AddComponent(catalogItem, _systemInstances.ComponentManager.GetNextUniqueComponentName(engineeringComponent.Name.DefaultValue),
                                                                                                                    (component, importCache) =>
                                                                                                                    {
                                                                                                                        component.ImportComponents.Add(engineeringComponent);
                                                                                                                        // Every component in a batch gets the same
                                                                                                                        // _importTargetPoint, which is the last point sent
                                                                                                                        // by SetImportTargetPoint.
                                                                                                                        component.Position = _importTargetPoint;
                                                                                                                    }));
                }
                else
                {
                    await _systemInstances.DataModelRunner.Run(() => _systemInstances.ComponentManager.AddComponent(_systemInstances.ComponentManager.GetNextUniqueComponentName(engineeringComponent.Name.DefaultValue), NameToImageConverter.ControllerLightImageKey, component =>
                    {
                        component.ImportComponents.Add(engineeringComponent);
                        component.Position = _importTargetPoint;
                    }));
                }
            }
        }

        /// <summary>
        /// The tuple holds the device, whether its position was set on purpose, and an optional
        /// point. The selection is cleared first, and the workflow is started without awaiting.
        /// </summary>
        [MediatorMessageSink("AddIDeviceToComponents")]
        private void AddIDeviceToComponents((Device, bool, Point?) arg)
        {
            // deselect all components
            ExecuteClearSelectedItemsCommand(null);
            var addDeviceAction = new AddDeviceToComponentsUIWorkflow(_systemInstances, arg.Item1, arg.Item2, arg.Item3);
            addDeviceAction.ExecuteAsync();
        }

        /// <summary>
        /// Saves the current selection before clearing it. ComponentManager_ComponentAdded reads
        /// that snapshot to offer automatic connections from the old selection to the new
        /// component.
        /// </summary>
        [MediatorMessageSink("AddSelectedTopologyComponent")]
        private void AddSelectedTopologyComponent((ProductViewModel, Point?, bool) arg)
        {
            // When pasting, the right side bar selection needs to be kept rather than clearing it, remember the objects to be selected at a later time (if any)
            PreviousSelectedItems = [.. SelectedItems];
            KeepRightSidebarSelection = true;

            // Deselect any other component than the one just pasted.
            ExecuteClearSelectedItemsCommand(null);

            // The component is added with a null name. Its position, and the flag saying it was
            // set on purpose, are applied only when a point was given.
            _systemInstances.DataModelRunner.Run(() => _componentManager.AddComponent(arg.Item1.CatalogItem, null, (component, importCache) =>
            {
                if (arg.Item2.HasValue)
                {
                    component.Position = arg.Item2.Value;
                    component.IsPositionSetIntentionally = arg.Item3;
                }
            }));
        }

        /// <summary>
        /// Stores the point at which later ImportEngineeringComponents calls place their
        /// components.
        /// </summary>
        [MediatorMessageSink("SetImportTargetPoint")]
        private void SetImportTargetPoint(Point target)
        {
            _importTargetPoint = target;
        }

        /// <summary>
        /// InvokeAsync queues OnSelectionChanged behind the dispatcher's current work, so it runs
        /// after the external selection change has been applied.
        /// </summary>
        [MediatorMessageSink("ExternalSelectionDoneMessage")]
        private void ExternalSelectionDone(bool _)
        {
            _dispatcher.InvokeAsync(OnSelectionChanged);
        }

        /// <summary>
        /// Sets the flag only. Nothing in this class resets it to false.
        /// </summary>
        [MediatorMessageSink("KeepRightSidebarMessage")]
        private void KeepRightsidebarDone(bool _)
        {
            KeepRightSidebarSelection = true;
        }

        /// <summary>
        /// Deselects every item and raises one selection change, in the same way ExecuteSelectAll
        /// selects them all.
        /// </summary>
        [MediatorMessageSink("DeselectAllComponents")]
        private void ExecuteDeselectAll(bool _)
        {
            foreach (var item in Items)
            {
                item.IsSelected = false;
            }

            OnSelectionChanged();
        }

        /// <summary>
        /// Opens the tools of all selected components, with UI, through InternalActivateComponent.
        /// The query is lazy and is read by the workflow.
        /// </summary>
        private void ActivateSelectedTools()
        {
            var components = SelectedItems.OfType<TopologyComponentViewModel>().Select(d => d.Component);
            InternalActivateComponent(components, false);
        }

        /// <summary>
        /// Selects the given connections of the given type and then, by recursion, the matching
        /// connections on both end components. Already selected connections are skipped, which ends
        /// the recursion on cycles and keeps each connection from being visited twice.
        /// </summary>
        private void SelectLinkedConnections(List<TopologyConnectionViewModel> connections, Guid type)
        {
            if (connections == null)
            {
                return;
            }

            foreach (var connection in connections)
            {
                if (connection.IsSelected)
                {
                    continue;
                }

                if (connection.Type.Equals(type))
                {
                    connection.IsSelected = true;
                    var sourceItems = (TopologyComponentViewModel)connection.SourceConnectorViewModel.DataItem;
                    SelectLinkedConnections(sourceItems.Connections, type);
                    var sinkItems = (TopologyComponentViewModel)connection.SinkConnectorViewModel.DataItem;
                    SelectLinkedConnections(sinkItems.Connections, type);
                }
            }
        }

        /// <summary>
        /// Builds the menu from the selected components, with entries ordered by a rising counter.
        /// One component whose scan popup is open gets an empty menu. No components and no
        /// selection gives Paste and Add device. No components but other selected items gives
        /// Delete and Select network. Otherwise the common entries come first, followed by entries
        /// that depend on the count, such as align for several components or rename and scans for
        /// one.
        /// </summary>
        private List<ContextMenuItemBaseViewModel> CreateContextMenuForTools(List<TopologyComponentViewModel> tools)
        {
            // Build the list of menu items for the selected tools.
            var toolBoxContextMenuItems = new List<ContextMenuItemBaseViewModel>();

            if (tools != null && tools.Count == 1)
            {
                if (tools[0].IsScanPopupOpen)
                {
                    return toolBoxContextMenuItems;
                }
            }

            if (tools == null || tools.Count == 0)
            {
                // No tool selected, but a right click nevertheless, show another set of menu items.
                if (SelectedItems.Count == 0)
                {
                    toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Paste, 0, PasteCommand, this, HomeAutomationIds.PasteMultiPluginContextId));

                    toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Core.Properties.Resources.SuiteCore_AddDevice, 1, this.OpenCatalogPopupCommand, this, HomeAutomationIds.AddMultiPluginContextId));
                }
                else
                {
                    toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Delete, 0, this.DeleteSelectedItemsCommand, this, HomeAutomationIds.DeleteMultiPluginContextId));

                    toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_SelectNetwork, 1, new RelayCommand(this.ExecuteSelectNetworkCommand), this, HomeAutomationIds.SelectNetworkMultiPluginContextId));
                }
                return toolBoxContextMenuItems;
            }

            var counter = 0;
            // The label depends on the count, and the entry forwards to
            // ActivateAllSelectedItemsCommand, so it follows the same toolless rule.
            toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(tools.Count == 1 ? Resources.Suite_OpenPlugin : Resources.Suite_OpenPlugins, counter++, new RelayCommand(o => { ActivateAllSelectedItemsCommand.Execute(null); }, o => ActivateAllSelectedItemsCommand.CanExecute(null)), this, HomeAutomationIds.OpenMultiPluginContextId, showSeparator: true));

            toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Copy, counter++, new RelayCommand(o => { this.CopyCommand.Execute(null); }, o => { return this.CopyCommand.CanExecute(null); }), this, HomeAutomationIds.CopyMultiPluginContextId));

            if (tools.Count == 1)
            {
                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Paste, counter++, new RelayCommand(o => { }, o => false), tools[0], HomeAutomationIds.PastepluginContextId));
            }

            toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Delete, counter++, this.DeleteSelectedItemsCommand, this, HomeAutomationIds.DeleteMultiPluginContextId));

            if (tools.Count == 1)
            {
                // The rename entry reads its target from the menu item's Context, which is
                // tools[0]. It is enabled only when the component manager allows renaming that
                // component.
                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_Rename, counter++, new RelayCommand(source => ((source as ContextMenuItemBaseViewModel)?.Context as TopologyComponentViewModel)?.BeginRename(), source => (source as ContextMenuItemBaseViewModel)?.Context is TopologyComponentViewModel topologyComponentViewModel && topologyComponentViewModel.Component != null && _componentManager.CheckRenameAllowed(topologyComponentViewModel.Component)), tools[0], HomeAutomationIds.RenamepluginContextId));
            }

            // Enabled only when more than one selected component has a connector with the
            // AutoConnect attribute.
            toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_CreateConnections, counter++, new RelayCommand(o => { CreateConnectionsCommand.Execute(SelectedItems); }, o => Items.OfType<TopologyComponentViewModel>().Count(i => SelectedItems.Contains(i) && i.Component.GetConnectors().Any(con => con.Attributes.HasFlag(ConnectorAttributes.AutoConnect))) > 1), this, HomeAutomationIds.CreateConnectionsContextId));

            if (tools.Count > 1)
            {
                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_AlignTop, counter++, new RelayCommand(o => { AlignCommand.Execute("top"); }, o => SelectedItems.Count > 1), this, HomeAutomationIds.AlignTopContextId));

                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_AlignBottom, counter++, new RelayCommand(o => { AlignCommand.Execute("bottom"); }, o => SelectedItems.Count > 1), this, HomeAutomationIds.AlignBottomContextId));

                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_AlignLeft, counter++, new RelayCommand(o => { AlignCommand.Execute("left"); }, o => SelectedItems.Count > 1), this, HomeAutomationIds.AlignLeftContextId));

                toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_AlignRight, counter++, new RelayCommand(o => { AlignCommand.Execute("right"); }, o => SelectedItems.Count > 1), this, HomeAutomationIds.AlignRightContextId));
            }

            if (tools.Count == 1)
            {
                // The EtherCAT scan is offered only for a single EtherCAT sink-slave connector
                // with no EtherCAT source-master connector, and only when GetCoDeSys returns an
                // instance.
                var ecatSinksPorts = new List<Connector>();
                var ecatSourcePorts = new List<Connector>();
                foreach (var con in tools[0].Component.GetConnectors().Where(con => con.ConnectionType == ConnectorFactory.EtherCatConnectionGuid))
                {
                    switch (con.Role)
                    {
                        case ConnectorRole.SinkSlave:
                            ecatSinksPorts.Add(con);
                            break;

                        case ConnectorRole.SourceMaster:
                            ecatSourcePorts.Add(con);
                            break;
                    }
                }
                if (ecatSinksPorts.Count == 1 && ecatSourcePorts.Count == 0)
                {
                    if (_systemInstances.CodesysManager.GetCoDeSys() != null)//if plugin is already initialised, only then we can scan slaves
                    {
                        toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_ScanEtherCatSlaves, counter++, EtherCatScanCommand, tools[0], HomeAutomationIds.EthercatScanPluginContextId));
                    }
                }

                var apPorts = new List<Connector>();
                foreach (var con in tools[0].Component.GetConnectors().Where(con => con.ConnectionType == ConnectionTypes.ApConnectionTypeId))
                {
                    if (con.Role == ConnectorRole.SinkSlave)
                    {
                        apPorts.Add(con);
                    }
                }
                // The AP scan entry needs exactly two AP sink-slave connectors on the component.
                if (apPorts.Count == 2)
                {
                    toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_ScanApDevices, counter++, ApScanCommand, tools[0], HomeAutomationIds.ApScanPluginContextId));
                }

                var ioLinkSinksPorts = new List<Connector>();
                foreach (var con in tools[0].Component.GetConnectors().Where(con => con.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId))
                {
                    if (con.Role == ConnectorRole.SinkSlave)
                    {
                        ioLinkSinksPorts.Add(con);
                    }
                }
                // The IO-Link scan needs at least one IO-Link sink-slave connector, exactly one
                // engineering component, and an AP connector with a non-empty TechAddress
                // parameter.
                if (ioLinkSinksPorts.Any() && tools[0].Component.EngineeringComponents.Count == 1)
                {
                    if (tools[0].Component.GetConnectors(connectionType: Zallevia.Tool.ToolToToolContractAgreements.ConnectionTypes.ApConnectionTypeId).Any(c => !string.IsNullOrEmpty(c.ParameterSet.GetValue<string>(ParameterName.TechAddress))))
                    {
                        toolBoxContextMenuItems.Add(new ContextMenuItemBaseViewModel(Resources.Suite_ScanIOLinkDevices, counter++, IOLinkScanCommand, tools[0], HomeAutomationIds.ApScanPluginContextId));
                    }
                }
            }

            return toolBoxContextMenuItems;
        }

        /// <summary>
        /// Rebuilt on every read, so the menu always reflects the current selection and the
        /// CanExecute state of its commands.
        /// </summary>
        public IList<ContextMenuItemBaseViewModel> ContextMenuItems => CreateContextMenuForTools(SelectedItems.OfType<TopologyComponentViewModel>().ToList());
    }
}
