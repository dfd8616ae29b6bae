/*
 * Presents one custom view of a multi-trace record as a stack of graphs and forwards chart
 * commands and display toggles to each graph's inner trace record view model. Graphs come from the
 * custom view at construction and later from messenger messages about added or removed graphs.
 * Each add or remove rewires event handlers, rebuilds the list of inner view models through
 * RefreshProperties and UpdateCharts, and re-queries command availability. Most aggregate commands
 * are enabled when any inner chart can run them, and the two export commands when at least one
 * graph exists. Removal, renaming and exports go through host dialogs or popup wizards, and the
 * PNG export renders whatever control was handed to SetMultiChartControl.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Charting.Visuals;
using Messenger = Zallevia.Commissioning.Common.Messenger.Messenger;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    ///     Class MultiTraceRecordCustomViewViewModel.
    ///     Contains the menu structure of a MultiTraceCustomView.
    ///     Implements the <see cref="ViewModelBase" />
    ///     Implements the <see cref="INeedMessenger" />
    ///     Implements the <see cref="Interfaces.INeedMultiTraceRecordManager" />
    ///     Implements the <see cref="Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService.INeedHostDialogService" />
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    /// <seealso cref="INeedMessenger" />
    /// <seealso cref="Interfaces.INeedMultiTraceRecordManager" />
    /// <seealso cref="Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService.INeedHostDialogService" />
    public class MultiTraceRecordCustomViewViewModel : ViewModelBase, INeedMessenger, INeedMultiTraceRecordManager,
        INeedHostDialogService
    {
        /// <summary>
        /// Group name handed to TraceChartSyncHelper whenever charts are grouped or ungrouped for
        /// synchronized scales.
        /// </summary>
        public const string MultiChartGroupName = "ZalleviaMultiTraceGroup";
        private readonly IMultiTraceRecord _multiTraceRecord;
        private readonly Action<object> _resolveNeeds;

        private readonly ITraceRecordSerializerBase _traceRecordSerializer;
        /// <summary>
        /// Taken only around Graphs.Add and Graphs.Remove; reads of Graphs and of the inner view
        /// model list do not take it.
        /// </summary>
        private readonly object _traceResultsLock = new object();
        private bool _copyAndBlockViewPortEdit;
        private bool _isLegendVisible;
        /// <summary>
        /// Serves as the CanExecute of ChartGridResetToDefaultSizeCommand: set true after a
        /// splitter drag, false after a reset.
        /// </summary>
        private bool _isResetToDefaultSizeEnabled;
        private IMessenger _messenger;

        /// <summary>
        /// Kept as object and cast to FrameworkElement only at PNG export; if anything else is
        /// stored, the export logs an error and writes nothing.
        /// </summary>
        private object _multiChartControl;
        private MultiTraceChannelGraphWizard _multiTraceChannelGraphWizard;
        private MultiTraceCustomGraphSelectionWizard _multiTraceCustomGraphSelectionWizard;
        private ChangeNameWizard _renameMultiTraceRecordViewPopupWizard;
        /// <summary>
        /// Grid starts on, while legend, tooltip, sync and viewport blocking start off.
        /// </summary>
        private bool _showGrid = true;
        private bool _showTooltip;
        /// <summary>
        /// Starts as an empty list, so no inner charts exist until the first AddGraph runs
        /// UpdateCharts. After that it holds the lazy query from GetTraceRecordViewModels, which
        /// reflects Graphs at every enumeration.
        /// </summary>
        private IEnumerable<TraceRecordViewModel> _traceRecordViewModels = new List<TraceRecordViewModel>();
        private bool _syncMultiCharts;

        /// <summary>
        ///     Initializes a new instance of the <see cref="MultiTraceRecordCustomViewViewModel" /> class.
        /// </summary>
        /// <param name="multiTraceRecord"></param>
        /// <param name="multiTraceRecordCustomView">The multi trace record custom view.</param>
        /// <param name="traceRecordSerializer"></param>
        /// <param name="resolveNeeds"></param>
        public MultiTraceRecordCustomViewViewModel(IMultiTraceRecord multiTraceRecord,
            ITraceRecordCustomView multiTraceRecordCustomView,
            ITraceRecordSerializerBase traceRecordSerializer, Action<object> resolveNeeds)
        {
            // The custom view is stored before any command or graph is built, because AddGraph,
            // Name and the command handlers all read it.
            MultiTraceRecordCustomView = multiTraceRecordCustomView;
            _resolveNeeds = resolveNeeds;
            _traceRecordSerializer = traceRecordSerializer;
            _multiTraceRecord = multiTraceRecord;

            // Each command wraps a private handler; the handlers hold the logic, and the
            // CanExecute lambdas are re-queried through RefreshCommands.
            CreateCustomViewGraph = new RelayCommand(o =>
            {
                OnCreateNewCustomViewGraph();
            });

            // The async lambda is not awaited by RelayCommand, so the confirmation dialog finishes
            // after Execute has returned.
            RemoveCommand = new RelayCommand(async o =>
            {
                await InvokeRemove();
            });

            RenameCommand = new RelayCommand(o =>
            {
                OnRenameMultiTraceRecordViewCommand();
            });

            // Only this command has its CanExecute tied to a field instead of to the inner charts;
            // SetChartSplitterStatus flips it.
            ChartGridResetToDefaultSizeCommand = new RelayCommand(OnResetToResetToDefaultSize,
                () => _isResetToDefaultSizeEnabled);


            // Undo and the commands below are enabled when at least one inner chart can run its
            // own matching command. With zero graphs, Any returns false and they stay disabled.
            UndoCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartUndo();
                },
                () => TraceRecordViewModels.Any(o => o.UndoCommand.CanExecute(null)));

            RedoCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartRedo();
                },
                () => TraceRecordViewModels.Any(o => o.RedoCommand.CanExecute(null)));

            ZoomToYExtentsCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartZoomToYExtents();
                },
                () => TraceRecordViewModels.Any(o => o.ZoomToYExtentsCommand.CanExecute(null)));

            ZoomToExtentsCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartZoomToExtents();
                },
                () => TraceRecordViewModels.Any(o => o.ZoomToExtentsCommand.CanExecute(null)));

            // Both exports depend only on at least one graph being present, not on any chart
            // state.
            ExportTraceCommand = new RelayCommand(o =>
                {
                    ExportMultiTraceAsync();
                },
                () => AreMultiTraceRecordingsAvailable);

            ExportAsImageCommand = new RelayCommand(o =>
                {
                    OnExportAsImageCommand();
                },
                () => AreMultiTraceRecordingsAvailable);

            SplitterDragCompletedCommand = new RelayCommand(OnSplitterDragCompleted);

            CombineAllAxesCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartCombineAllAxes();
                },
                () => TraceRecordViewModels.Any(vm => vm.CombineAllAxesCommand.CanExecute(null)));

            SplitAllAxesCommand = new RelayCommand(o =>
                {
                    InvokeMultiChartSplitAllAxes();
                },
                () => TraceRecordViewModels.Any(vm => vm.SplitAllAxesCommand.CanExecute(null)));

            // Graphs has to exist before the loop below, because AddGraph adds to it.
            Graphs = new ObservableCollection<MultiTraceRecordGraphViewModel>();

            // During construction MultiTraceRecordManager is still null and SyncMultiCharts is
            // false, so these initial graphs get no supported graph types from the manager and no
            // chart-group update.
            foreach (var g in multiTraceRecordCustomView.Graphs)
                AddGraph(g);

            // The sidebar gets the same multi-trace record as the graphs, not the custom view.
            MultiTraceCustomViewRightSidebarControlViewModel =
                new MultiTraceCustomViewRightSidebarControlViewModel(_multiTraceRecord);
        }

        public ITraceCustomViewRightSidebarControlViewModel MultiTraceCustomViewRightSidebarControlViewModel { get; private set; }

        /// <summary>
        /// Synchronize scales of all diagrams
        /// </summary>
        public bool SyncMultiCharts
        {
            get => _syncMultiCharts;
            set
            {
                // Only a real change regroups the charts and raises the notification, so setting
                // the same value twice does nothing.
                if (!Equals(_syncMultiCharts, value))
                {
                    _syncMultiCharts = value;
                    UpdateMultiChartGroup();
                    OnPropertyChanged(nameof(SyncMultiCharts));
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance can Synchronize x axes.
        /// </summary>
        /// <value><c>true</c> if this instance can Synchronize x axes; otherwise, <c>false</c>.</value>
        public bool CanSyncMultiChart => CanSync();

        /// <summary>
        /// Gets or sets the rename multi trace record view popup wizard.
        /// </summary>
        /// <value>The rename multi trace record view popup wizard.</value>
        public ChangeNameWizard RenameMultiTraceRecordViewPopupWizard
        {
            get => _renameMultiTraceRecordViewPopupWizard;
            set
            {
                _renameMultiTraceRecordViewPopupWizard = value;
                OnPropertyChanged(nameof(RenameMultiTraceRecordViewPopupWizard));
            }
        }

        /// <summary>
        ///     Gets a value indicating whether [are multi trace recordings available].
        /// </summary>
        /// <value><c>true</c> if [are multi trace recordings available]; otherwise, <c>false</c>.</value>
        public bool AreMultiTraceRecordingsAvailable => TraceRecordViewModels.Any();

        /// <summary>
        ///     Gets or sets a value indicating whether [copy and block view port edit].
        /// </summary>
        /// <value><c>true</c> if [copy and block view port edit]; otherwise, <c>false</c>.</value>
        public bool CopyAndBlockViewPortEdit
        {
            get => _copyAndBlockViewPortEdit;
            set
            {
                // No equality guard: every assignment is pushed again to each inner chart that
                // exists now. Graphs added later do not receive this value from AddGraph.
                _copyAndBlockViewPortEdit = value;

                foreach (var raware in TraceRecordViewModels)
                    raware.CopyAndBlockViewPortEdit = _copyAndBlockViewPortEdit;

                OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            }
        }

        public bool ShowGrid
        {
            get => _showGrid;
            set
            {
                // Each inner chart gets the value first and then runs its ToggleGridCommand, if it
                // has one. There is no equality guard, so RefreshProperties' notification does not
                // reach this setter, but any repeated assignment repeats both steps.
                _showGrid = value;

                foreach (var raware in TraceRecordViewModels)
                {
                    raware.ShowGrid = _showGrid;
                    raware.ToggleGridCommand?.Execute(null);
                }

                OnPropertyChanged(nameof(ShowGrid));
            }
        }

        public bool ShowTooltip
        {
            get => _showTooltip;
            set
            {
                // Unchanged values return early, so inner charts are touched only on a real
                // change.
                if (_showTooltip == value)
                    return;

                _showTooltip = value;

                foreach (var raware in TraceRecordViewModels)
                    raware.ShowTooltip = _showTooltip;

                OnPropertyChanged(nameof(ShowTooltip));
            }
        }

        /// <summary>
        ///     Gets or sets the reset grid requested.
        /// </summary>
        /// <value>The reset grid requested.</value>
        public Action ResetGridRequested { get; set; }

        /// <summary>
        ///     Gets the remove command.
        /// </summary>
        /// <value>The remove command.</value>
        public ICommand RemoveCommand { get; }

        /// <summary>
        ///     Gets the rename command.
        /// </summary>
        /// <value>The rename command.</value>
        public ICommand RenameCommand { get; }

        /// <summary>
        ///     Gets the chart grid reset to default size command.
        /// </summary>
        /// <value>The chart grid reset to default size command.</value>
        public RelayCommand ChartGridResetToDefaultSizeCommand { get; }

        /// <summary>
        ///     Gets the undo command.
        /// </summary>
        /// <value>The undo command.</value>
        public RelayCommand UndoCommand { get; }

        public RelayCommand CombineAllAxesCommand { get; private set; }

        public RelayCommand SplitAllAxesCommand { get; private set; }

        /// <summary>
        ///     Gets the redo command.
        /// </summary>
        /// <value>The redo command.</value>
        public RelayCommand RedoCommand { get; }

        /// <summary>
        ///     Gets the zoom to all command.
        /// </summary>
        /// <value>The zoom to all command.</value>
        public RelayCommand ZoomToYExtentsCommand { get; }

        /// <summary>
        ///     Gets the zoom to extents command.
        /// </summary>
        /// <value>The zoom to extents command.</value>
        public RelayCommand ZoomToExtentsCommand { get; }


        public RelayCommand ExportTraceCommand { get; }

        public RelayCommand ExportAsImageCommand { get; }

        public ICommand SplitterDragCompletedCommand { get; }

        /// <summary>
        ///     Gets the multi trace record custom view.
        /// </summary>
        /// <value>The multi trace record custom view.</value>
        public ITraceRecordCustomView MultiTraceRecordCustomView { get; }

        /// <summary>
        ///     Gets the graphs in Multi Trace Custom View.
        /// </summary>
        /// <value>The graphs.</value>
        public ObservableCollection<MultiTraceRecordGraphViewModel> Graphs { get; }

        /// <summary>
        ///     Gets the trace record view models.
        /// </summary>
        /// <value>The trace record view models.</value>
        public ObservableCollection<TraceRecordViewModel> TraceRecordViewModels =>
            new ObservableCollection<TraceRecordViewModel>(_traceRecordViewModels);

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // Name is read from and written to the custom view itself. This view model keeps no
            // copy, so a rename elsewhere shows up once the name-refresh message raises the
            // notification.
            get => MultiTraceRecordCustomView.Name;
            set
            {
                MultiTraceRecordCustomView.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        ///     Gets the create custom view graph.
        /// </summary>
        /// <value>The create custom view graph.</value>
        public ICommand CreateCustomViewGraph { get; }

        /// <summary>
        ///     Gets or sets the multi trace custom graph selection wizard.
        /// </summary>
        /// <value>The multi trace custom graph selection wizard.</value>
        public MultiTraceCustomGraphSelectionWizard MultiTraceCustomGraphSelectionWizard
        {
            get => _multiTraceCustomGraphSelectionWizard;
            set
            {
                _multiTraceCustomGraphSelectionWizard = value;
                OnPropertyChanged(nameof(MultiTraceCustomGraphSelectionWizard));
            }
        }

        /// <summary>
        ///     Gets or sets the multi trace channel graph wizard.
        /// </summary>
        /// <value>The multi trace channel graph wizard.</value>
        public MultiTraceChannelGraphWizard MultiTraceChannelGraphWizard
        {
            get => _multiTraceChannelGraphWizard;
            set
            {
                _multiTraceChannelGraphWizard = value;
                OnPropertyChanged(nameof(MultiTraceChannelGraphWizard));
            }
        }

        public bool IsLegendVisible
        {
            get => _isLegendVisible;
            set
            {
                // Notifies before pushing to the inner charts; AddGraph also copies the current
                // value into each new graph.
                if (_isLegendVisible == value)
                    return;

                _isLegendVisible = value;
                OnPropertyChanged(nameof(IsLegendVisible));

                foreach (var vm in TraceRecordViewModels)
                    vm.IsLegendVisible = _isLegendVisible;
            }
        }


        /// <summary>
        ///     Gets or sets the host dialog service.
        /// </summary>
        /// <value>The host dialog service.</value>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        ///     Gets or sets the messenger.
        /// </summary>
        /// <value>The messenger.</value>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The old messenger is released before the new one is set. A null on either side
                // is ignored by the null-conditional calls, and assigning the same instance
                // re-registers the same handlers.
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
            }
        }

        /// <summary>
        ///     Gets or sets the multi trace record manager.
        /// </summary>
        /// <value>The multi trace record manager.</value>
        public Func<IMultiTraceRecordManager> MultiTraceRecordManager { get; set; }

        /// <summary>
        /// Stores the control that PNG export renders; until this is called, image export logs an
        /// error and writes nothing.
        /// </summary>
        internal void SetMultiChartControl(object multiChartControl)
        {
            _multiChartControl = multiChartControl;
        }

        /// <summary>
        /// Asks for confirmation and, on Yes, has the manager remove the whole custom view. Without
        /// a host dialog service nothing happens, and this view model does not unhook or clear
        /// itself here.
        /// </summary>
        private async Task InvokeRemove()
        {
            var message = LocalizedTexts.TraceViewVisualizationDeleteTraceText;
            var info = HostDialogService?.Invoke();

            if (info == null)
                return;

            var task = await info.ShowMessageDialogAsync(message, LocalizedTexts.TraceViewVisualizationDeleteTraceTitle,
                DialogIcon.Question,
                DialogButtons.YesNo);

            if (task == (int)DialogResult.Yes)
            {
                var manager = MultiTraceRecordManager?.Invoke();
                manager?.RemoveCustomView(MultiTraceRecordCustomView);
            }
        }

        /// <summary>
        /// Graphs are wrapped in new view models here; a null graph is ignored.
        /// </summary>
        private void AddGraph(ITraceRecordGraph multiTraceRecordsGraph)
        {
            if (multiTraceRecordsGraph == null)
                return;

            var viewModel = new MultiTraceRecordGraphViewModel(_multiTraceRecord, multiTraceRecordsGraph,
                _traceRecordSerializer, _resolveNeeds);
            // The resolver passed into the graph view model's constructor is also applied to the
            // new view model itself before it is used.
            _resolveNeeds(viewModel);

            // When the manager is unset or returns null, the graph keeps whatever graph types it
            // had by default.
            var graphTypes = MultiTraceRecordManager?.Invoke()?.SupportedGraphTypes;
            if (graphTypes != null)
                viewModel.SetSupportedGraphTypesForMultiTrace(graphTypes);

            // These four subscriptions are undone in RemoveGraph. Column changes, remove requests,
            // zoom changes and signal changes of this graph all feed back into refreshes here.
            viewModel.PropertyChanged += MultiTraceRecordGraphViewModel_PropertyChanged;
            viewModel.Removed += TryToRemoveMultiTraceRecordGraph;
            viewModel.TraceRecordViewModel.ZoomStateChanged += ZoomStateChanged;
            viewModel.TraceRecordViewModel.SignalsChanged += OnInnerSignalsChanged;
            viewModel.TraceRecordViewModel.IsLegendVisible = IsLegendVisible;

            // The view model is fully wired before it enters Graphs, so bindings never see a graph
            // without handlers.
            lock (_traceResultsLock)
            {
                Graphs.Add(viewModel);
            }

            // Properties come first because RefreshProperties rebuilds the inner chart list that
            // the CanExecute lambdas in RefreshCommands enumerate.
            RefreshProperties();
            RefreshCommands();

            // Regrouping after the add puts the new chart into the shared group when syncing is
            // on.
            if (SyncMultiCharts)
                UpdateMultiChartGroup();
        }

        /// <summary>
        /// When one chart reports being at its extents and syncing is on, all charts zoom to
        /// extents so their scales line up. Command states are refreshed in every case.
        /// </summary>
        private void ZoomStateChanged(ZoomStates states)
        {
            if (states == ZoomStates.AtExtents && SyncMultiCharts)
                ZoomToExtentsCommand?.Execute(null);

            RefreshCommands();
        }

        private void RemoveGraph(ITraceRecordGraph multiTraceRecordsGraph)
        {
            if (multiTraceRecordsGraph == null)
                return;

            // Matches by reference to the graph model, because == on an interface type compares
            // references. A graph that was never added is ignored.
            var multiGraph =
                Graphs.FirstOrDefault(o => o.TraceRecordGraph == multiTraceRecordsGraph);

            if (multiGraph == null)
                return;

            // Removed and ZoomStateChanged are cleared by assigning null, which drops every
            // handler on them, not only this view model's. The other two are unsubscribed
            // individually.
            multiGraph.PropertyChanged -= MultiTraceRecordGraphViewModel_PropertyChanged;
            multiGraph.Removed = null;
            multiGraph.TraceRecordViewModel.ZoomStateChanged = null;
            multiGraph.TraceRecordViewModel.SignalsChanged -= OnInnerSignalsChanged;

            // Removal takes the same lock as AddGraph; the follow-up refreshes drop the chart from
            // the inner list and from the command checks.
            lock (_traceResultsLock)
            {
                Graphs.Remove(multiGraph);
            }

            RefreshProperties();
            RefreshCommands();
        }

        private void OnInnerSignalsChanged(object sender, EventArgs e)
        {
            RefreshCommands();
        }

        /// <summary>
        /// Only changes to AllTraceRecordChannelViewModels trigger a refresh; other property
        /// changes of a graph are ignored.
        /// </summary>
        private void MultiTraceRecordGraphViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MultiTraceRecordGraphViewModel.AllTraceRecordChannelViewModels))
            {
                RefreshProperties();
                RefreshCommands();
            }
        }

        /// <summary>
        /// Hooked to each graph's Removed delegate. It returns true only when the user confirms,
        /// and false when there is no dialog service or the answer is No.
        /// </summary>
        private async Task<bool> TryToRemoveMultiTraceRecordGraph(ITraceRecordGraph multiTraceRecordsGraph)
        {
            var message = LocalizedTexts.TraceVisualizationDeleteTraceText;
            var info = HostDialogService?.Invoke();

            if (info == null)
                return false;

            var task = await info.ShowMessageDialogAsync(message, LocalizedTexts.TraceVisualizationDeleteTraceTitle,
                DialogIcon.Question,
                DialogButtons.YesNo);

            if (task == (int)DialogResult.Yes)
            {
                // Only the custom view model changes here; Graphs shrinks later in RemoveGraph,
                // which runs on the TraceRecordCustomViewGraphRemoved message.
                RemoveGraphFromMultiTraceRecordsGraph(multiTraceRecordsGraph);
                return true;
            }

            return false;
        }

        private void RemoveGraphFromMultiTraceRecordsGraph(ITraceRecordGraph multiTraceRecordsGraph)
        {
            MultiTraceRecordCustomView.RemoveGraph(multiTraceRecordsGraph);
        }

        /// <summary>
        /// With one supported type the graph is added at once; with two or more a selection wizard
        /// opens. A missing manager, a null list or an empty list does nothing.
        /// </summary>
        private void OnCreateNewCustomViewGraph()
        {
            var manager = MultiTraceRecordManager?.Invoke();
            if (manager == null)
                return;

            var graphTypes = manager.SupportedGraphTypes;

            //No graphs defined => return
            if (graphTypes == null || !graphTypes.Any())
                return;

            //Only one graph, no need for selection wizard (WYSWYG)
            if (graphTypes.Count() == 1)
            {
                manager.AddGraphInCustomView(MultiTraceRecordCustomView, graphTypes.First());
                return;
            }

            //Several graphs to select
            MultiTraceCustomGraphSelectionWizard =
                new MultiTraceCustomGraphSelectionWizard(MultiTraceRecordCustomView, manager, graphTypes)
                {
                    ShowWizard = true
                };
        }

        /// <summary>
        /// Graph-added messages arrive for any custom view, so only graphs that belong to this
        /// view's own Graphs are wrapped.
        /// </summary>
        private void OnMultiTraceRecordCustomViewGraphAdded(object arg1,
            DataMessageArgs<ITraceRecordGraph> args)
        {
            if (MultiTraceRecordCustomView.Graphs.Contains(args.Data))
                AddGraph(args.Data);
        }

        /// <summary>
        /// Not filtered by view: RemoveGraph ignores graphs that are not in Graphs.
        /// </summary>
        private void OnMultiTraceRecordCustomViewGraphRemoved(object arg1,
            DataMessageArgs<ITraceRecordGraph> args)
        {
            RemoveGraph(args.Data);
        }

        private void OnRenameMultiTraceRecordViewCommand()
        {
            // The wizard callback assigns Name, which writes through to the custom view and raises
            // the notification. The current name is the starting text.
            RenameMultiTraceRecordViewPopupWizard = new ChangeNameWizard(s => { Name = s; },
                MultiTraceRecordCustomView.Name,
                LocalizedTexts.NameText, LocalizedTexts.RenameMultiTraceRecordViewHeaderText, null, int.MaxValue,
                LocalizedTexts.MultiTraceRecordViewDisplayText)
            {
                ShowWizard = true
            };
        }

        /// <summary>
        /// Unlike undo, redo and zoom, each chart is checked with CanExecute first, so charts that
        /// cannot combine are skipped instead of being asked to.
        /// </summary>
        private void InvokeMultiChartCombineAllAxes()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
            {
                if (traceRecordViewModel.CombineAllAxesCommand.CanExecute(null))
                    traceRecordViewModel.CombineAllAxesCommand.Execute(null);
            }

            RefreshCommands();
        }

        private void InvokeMultiChartSplitAllAxes()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
            {
                if (traceRecordViewModel.SplitAllAxesCommand.CanExecute(null))
                    traceRecordViewModel.SplitAllAxesCommand.Execute(null);
            }

            RefreshCommands();
        }

        /// <summary>
        /// The chart list is rebuilt in UpdateCharts before the change notifications are raised.
        /// </summary>
        private void RefreshProperties()
        {
            // CanSyncMultiChart and AreMultiTraceRecordingsAvailable are recomputed by bindings
            // after these notifications, so both reflect the graph change.
            UpdateCharts();

            OnPropertyChanged(nameof(Graphs));
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(CanSyncMultiChart));
            OnPropertyChanged(nameof(ShowGrid));
            OnPropertyChanged(nameof(ShowTooltip));
            OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            OnPropertyChanged(nameof(AreMultiTraceRecordingsAvailable));
        }

        private void RefreshCommands()
        {
            // Re-queries every CanExecute predicate built in the constructor except the reset-size
            // one, which SetChartSplitterStatus handles.
            ExportTraceCommand.InvalidateCanExecuteAsync();
            ExportAsImageCommand.InvalidateCanExecuteAsync();
            UndoCommand.InvalidateCanExecuteAsync();
            RedoCommand.InvalidateCanExecuteAsync();
            ZoomToExtentsCommand.InvalidateCanExecuteAsync();
            ZoomToYExtentsCommand.InvalidateCanExecuteAsync();
            CombineAllAxesCommand?.InvalidateCanExecuteAsync();
            SplitAllAxesCommand?.InvalidateCanExecuteAsync();
        }

        private void UpdateCharts()
        {
            // Stores the lazy query rather than a list, so TraceRecordViewModels keeps tracking
            // Graphs; the notification is what makes bindings read it again.
            _traceRecordViewModels = GetTraceRecordViewModels();
            OnPropertyChanged(nameof(TraceRecordViewModels));
        }

        private void UpdateMultiChartGroup()
        {
            // When SyncMultiCharts is false, the same call is used to take the charts out of the
            // group.
            TraceChartSyncHelper.UpdateMultiChartGroup(TraceRecordViewModels, SyncMultiCharts,
                MultiChartGroupName);
        }

        /// <summary>
        /// Synchronizing is allowed only for two or more charts whose X-axis channels hold time
        /// values that match point for point.
        /// </summary>
        private bool CanSync()
        {
            // Any chart without channel content or without a primary axis makes syncing
            // impossible.
            if (!TraceRecordViewModels.Any() || TraceRecordViewModels.Count < 2)
                return false;

            var xAxisDataPointsList = new List<IList<IDataValue>>();

            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                if (traceRecordViewModel?.TraceRecordChannelContentViewModels == null ||
                    !VisualizationHelper.IsAnyPrimaryAxis(traceRecordViewModel.TraceRecordChannelContentViewModels))
                    return false;

                foreach (var tRecordChannelViewModel in traceRecordViewModel.TraceRecordChannelContentViewModels)
                {
                    if (!tRecordChannelViewModel.IsXAxis)
                        continue;

                    // An X axis that is not a time channel, or one with no data points, also
                    // blocks syncing.
                    if (!tRecordChannelViewModel.IsTimeChannel)
                        return false;

                    var dataPoints = tRecordChannelViewModel.DataPoints;
                    if (dataPoints == null || dataPoints.Count == 0)
                        return false;

                    // previous stays at the first point's value throughout, so each point must be
                    // non-null and either equal to that first value or of the same runtime type.
                    IDataValue previous = dataPoints[0].Value;
                    var refType = previous?.GetType();

                    foreach (var dp in dataPoints)
                    {
                        var v = dp.Value;

                        if (v == null || previous == null)
                            return false;

                        if (!Equals(v, previous) && v.GetType() != refType)
                            return false;
                    }

                    // One value list is collected per X-axis channel across all charts, so a chart
                    // with two X-axis channels contributes two lists.
                    xAxisDataPointsList.Add(dataPoints.Select(dp => dp.Value).ToList());
                }
            }

            // Zero or one list means there is nothing to compare, for example when no channel is
            // flagged as an X axis.
            if (xAxisDataPointsList.Count <= 1)
                return true;

            var refList = xAxisDataPointsList[0];

            // Every list must match the first in length and in each element's Value. For example,
            // [0,1,2] against [0,1,2] passes, [0,1] fails on count, and [0,1,3] fails at index 2.
            for (var i = 1; i < xAxisDataPointsList.Count; i++)
            {
                if (refList.Count != xAxisDataPointsList[i].Count)
                    return false;

                if (refList.Where((t, j) => !Equals(t.Value, xAxisDataPointsList[i][j].Value)).Any())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The view resets the splitter through ResetGridRequested, and the command then stays
        /// disabled until the next drag.
        /// </summary>
        private void OnResetToResetToDefaultSize(object commandParameter)
        {
            ResetGridRequested?.Invoke();
            SetChartSplitterStatus(false);
        }

        private void OnSplitterDragCompleted(object commandParameter)
        {
            SetChartSplitterStatus(true);
        }

        /// <summary>
        /// Updates the flag before invalidating, so the re-queried CanExecute reads the new value.
        /// </summary>
        private void SetChartSplitterStatus(bool isSplitterActive)
        {
            _isResetToDefaultSizeEnabled = isSplitterActive;
            ChartGridResetToDefaultSizeCommand?.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Undo, redo and both zooms run on every chart without a CanExecute check; charts with no
        /// such command are skipped.
        /// </summary>
        private void InvokeMultiChartUndo()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
                traceRecordViewModel.UndoCommand?.Execute(null);
        }

        private void InvokeMultiChartRedo()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
                traceRecordViewModel.RedoCommand?.Execute(null);
        }

        private void InvokeMultiChartZoomToYExtents()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
                traceRecordViewModel.ZoomToYExtentsCommand?.Execute(null);
        }

        private void InvokeMultiChartZoomToExtents()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels) //all charts in multichart
                traceRecordViewModel.ZoomToExtentsCommand?.Execute(null);
        }

        /// <summary>
        /// Hands off to a pool thread that invokes an async callback on the application dispatcher.
        /// The save dialog, rendering and file write all happen inside that callback.
        /// </summary>
        private void OnExportAsImageCommand()
        {
            Task.Run(() =>
            {
                ApplicationDispatcher.Current.Invoke(async () =>
                {
                    // The filter is the localized label followed by " | *.png", and the suggested
                    // name is the view name with invalid file characters replaced.
                    var saveFileDialog = new FileDialog
                    {
                        InitialDirectory = "%HOMEPATH%",
                        Filter = LocalizedTexts.PNGFileFilter + " | *.png",
                        FileName = GetSafeTraceExportFileName(Name),
                        AddExtension = true,
                        DefaultExt = ".png"
                    };


                    var info = HostDialogService?.Invoke();

                    if (info == null)
                    {
                        Messenger.Logger.Error($"HostDialogService is NULL, cannot export Multi Trace as PNG...");
                        return;
                    }

                    var result = await info.ShowSaveFileDialogAsync(saveFileDialog);
                    // Only Ok writes a file; any other dialog result skips straight to disposing
                    // the dialog.
                    if (result == DialogResult.Ok)
                        try
                        {
                            // Null comes back when no control is set or it has zero size, which is
                            // logged instead of writing an empty file.
                            System.Windows.Media.Imaging.RenderTargetBitmap myRenderBitmap =
                                GetMultiTraceRecordMultiChartControlImage();
                            if (myRenderBitmap == null)
                                Messenger?.Logger.Error($"Multi chart control is not available, cannot export Multi Trace as PNG...");
                            else
                                using (var fileStream = File.Create(saveFileDialog.FileName))
                                {
                                    var pngBitmapEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                                    pngBitmapEncoder.Frames.Add(
                                        System.Windows.Media.Imaging.BitmapFrame.Create(myRenderBitmap));
                                    pngBitmapEncoder.Save(fileStream);
                                }
                        }
                        catch (IOException)
                        {
                            // Only IOException is turned into the file-in-use message with the
                            // chosen path; other exceptions are not caught here.
                            await info.ShowMessageDialogAsync(
                                string.Format(LocalizedTexts.FileBlockedByOtherProcessText, saveFileDialog.FileName),
                                LocalizedTexts.FileBlockedByOtherProcessTitle,
                                DialogIcon.Error, DialogButtons.Ok);
                        }

                    saveFileDialog.Dispose();
                });
            });
        }

        /// <summary>
        /// Despite its name this returns void and does not wait: the dialog task gets a
        /// continuation, and a second continuation disposes the dialog once the first has finished,
        /// whatever its result.
        /// </summary>
        private void ExportMultiTraceAsync()
        {
            var saveFileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = LocalizedTexts.MFMDFileFilter + " | *.mfmd",
                FileName = GetSafeTraceExportFileName(Name),
                AddExtension = true,
                DefaultExt = ".mfmd"
            };

            // Without a host dialog service the error is logged and the dialog disposed at once,
            // since no continuation will do it.
            var info = HostDialogService?.Invoke();
            if (info == null)
            {
                Messenger.Logger.Error($"HostDialogService is NULL, cannot export Multi trace as MFMD...");
                saveFileDialog.Dispose();
                return;
            }

            var task = info.ShowSaveFileDialogAsync(saveFileDialog);
            task.ContinueWith(o =>
            {
                if (task.Result == DialogResult.Ok)
                    try
                    {
                        var timeStampBeforeSerialize = DateTime.Now.Ticks;
                        // Create serialize object
                        if (!(_traceRecordSerializer is IMultiTraceRecordSerializer traceRecordSerializer))
                            return;

                        // Serialize the data
                        var serializedTraceData = traceRecordSerializer.Serialize(_multiTraceRecord,
                            FileFormat.MFMD_V1_0);
                        // Null or empty output is raised as an exception so the catch below shows
                        // it to the user as an error dialog.
                        if (serializedTraceData == null || !serializedTraceData.Any())
                            throw new Exception("No multi trace data available.");

                        // Debug time
                        TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(
                            timeStampBeforeSerialize,
                            DateTime.Now.Ticks, $"MultiTraceRecordViewModel.ExportMultiTraceAsync - Serialize: {Name}");
                        Messenger?.Send<DataMessageArgs<ITimeMeasureInformation>>(
                            Common.Interfaces.Messenger.CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                            new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info,
                                timeMeasureInformation.DisplayText));

                        var exportFileName = saveFileDialog.FileName;
                        // The suffix test is case-sensitive: "run1" becomes "run1.mfmd", while
                        // "run1.MFMD" becomes "run1.MFMD.mfmd".
                        if (!exportFileName.EndsWith(".mfmd")) {exportFileName += ".mfmd";}
                        File.WriteAllBytes(exportFileName, serializedTraceData);
                    }
                    catch (Exception exception)
                    {
                        // The error dialog is started but not awaited, so the dispose continuation
                        // can run while it is still open.
                        info.ShowMessageDialogAsync(exception.Message, "Error...", DialogIcon.Error,
                            DialogButtons.Ok);
                    }
            }).ContinueWith(_ => saveFileDialog.Dispose());
        }

        private static string GetSafeTraceExportFileName(string name)
        {
            // A null name becomes an empty string, so the suggested file name is empty rather than
            // an exception.
            var filename = name ?? "";

            //Make sure that no invalid characters are part of the filename
            return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
        }

        private System.Windows.Media.Imaging.RenderTargetBitmap GetMultiTraceRecordMultiChartControlImage()
        {
            var multiChartControl = _multiChartControl as FrameworkElement;
            if (multiChartControl == null)
                return null;

            // Sizes are truncated to whole pixels, so 800.6 becomes 800; a zero width or height,
            // such as a control not yet laid out, returns null.
            int renderWidth = (int)multiChartControl.ActualWidth;
            int renderHeight = (int)multiChartControl.ActualHeight;

            if (renderWidth == 0 || renderHeight == 0)
                return null;

            System.Windows.Media.Imaging.RenderTargetBitmap rtb = null;
            // The bitmap is created and rendered on the control's own dispatcher at 96 DPI in
            // Pbgra32, so it matches the control's device-independent size one to one.
            multiChartControl.Dispatcher.Invoke(() =>
            {
                rtb = new System.Windows.Media.Imaging.RenderTargetBitmap(renderWidth, renderHeight, 96d, 96d,
                    System.Windows.Media.PixelFormats.Pbgra32);
                rtb.Render(multiChartControl);
            });
            return rtb;
        }

        /// <summary>
        /// Subscribes to graph-added, graph-removed and name-refresh messages; a null messenger
        /// registers nothing.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<ITraceRecordGraph>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphAdded, OnMultiTraceRecordCustomViewGraphAdded);

            messenger?.Register<DataMessageArgs<ITraceRecordGraph>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphRemoved, OnMultiTraceRecordCustomViewGraphRemoved);

            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(
                TraceMessageTypeDefines.MultiTraceRecordViewNameRefresh, OnMultiTraceRecordViewNameRefresh);
        }

        /// <summary>
        /// Mirrors RegisterMessenger with the same message types and handler methods, so a
        /// messenger swap removes exactly what was added.
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecordGraph>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphAdded, OnMultiTraceRecordCustomViewGraphAdded);

            messenger?.Deregister<DataMessageArgs<ITraceRecordGraph>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphRemoved, OnMultiTraceRecordCustomViewGraphRemoved);

            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(
                TraceMessageTypeDefines.MultiTraceRecordViewNameRefresh, OnMultiTraceRecordViewNameRefresh);
        }

        /// <summary>
        /// The query is deferred, so each enumeration reads Graphs as it is at that moment.
        /// </summary>
        public IEnumerable<TraceRecordViewModel> GetTraceRecordViewModels()
        {
            return Graphs.Select(o => o.TraceRecordViewModel);
        }

        /// <summary>
        /// Not filtered by view: any name-refresh message makes bindings reread Name from the
        /// custom view.
        /// </summary>
        private void OnMultiTraceRecordViewNameRefresh(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            OnPropertyChanged(nameof(Name));
        }
    }
}
