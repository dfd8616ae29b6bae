/*
 * View model for one user-defined trace view tab that shows several trace graphs side by side and
 * forwards chart commands to all of them at once. Graph view models are built from the custom
 * view's graphs in the constructor and later added or dropped in response to messenger
 * notifications, so the Messenger must be set for the list to follow model changes. Each graph's
 * inner chart view model is reached through Graphs, and the toolbar commands (undo, redo, zoom,
 * axis combine or split, grid, tooltip, legend) loop over these charts. Export commands write the
 * trace record as FMD or CSV, or render the chart host control to PNG. Synchronised zooming is
 * offered only when every chart shares identical time-based X values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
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

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// Viewmodel for a custom view-tab
    /// </summary>
    public class TraceRecordCustomViewViewModel : ViewModelBase, INeedMessenger, INeedTraceRecordManager, INeedHostDialogService
    {
        #region Classes, Enums, Constants, Delegates, Events/EventHandlers
        /// <summary>
        /// Dependency resolver; it is handed to every new graph view model and also called on it
        /// directly in AddGraph before any events are hooked up.
        /// </summary>
        private readonly System.Action<object> _resolveNeeds;
        private readonly ITraceRecord _traceRecord;
        private readonly ITraceRecordSerializerBase _traceRecordSerializer;
        private bool _copyAndBlockViewPortEdit;
        private bool _isLegendVisible;
        private bool _isResetToDefaultSizeEnabled;
        /// <summary>
        /// Backing field for Messenger; kept so the previous messenger can be deregistered when a
        /// new one is set.
        /// </summary>
        private IMessenger _messenger;
        /// <summary>
        /// Chart host control supplied by the view through SetMultiChartControl; only used to
        /// render the PNG export, which needs it to be a FrameworkElement with a non-zero size.
        /// </summary>
        private object _multiChartControl;
        private ChangeNameWizard _renameTraceRecordViewPopupWizard;
        private bool _showGrid = true;

        private bool _showTooltip;
        private bool _syncMultiCharts;
        /// <summary>
        /// Group name handed to TraceChartSyncHelper so the charts of this view join or leave one
        /// shared sync group.
        /// </summary>
        private const string ChartGroupName = "ZalleviaTraceGroup";
        /// <summary>
        /// Guards the Add and Remove calls on Graphs in AddGraph and RemoveGraph.
        /// </summary>
        private readonly object _traceResultsLock = new object();
        private TraceChannelGraphWizard _traceChannelGraphWizard;
        private TraceCustomGraphSelectionWizard _traceCustomGraphSelectionWizard;
        /// <summary>
        /// Starts empty and is replaced by the query from GetTraceRecordViewModels the first time a
        /// graph is added, so with no graphs every fan-out command does nothing.
        /// </summary>
        private IEnumerable<TraceRecordViewModel> _traceRecordViewModels = new List<TraceRecordViewModel>();
        #endregion

        #region Constructor

        /// <summary>
        /// Each graph already in the custom view is passed through AddGraph, so commands must be
        /// created first: AddGraph calls RefreshCommands, which invalidates them.
        /// </summary>
        public TraceRecordCustomViewViewModel(ITraceRecord traceRecord, ITraceRecordCustomView traceRecordCustomView, ITraceRecordSerializerBase traceRecordSerializer, Action<object> resolveNeeds)
        {
            TraceRecordCustomView = traceRecordCustomView;
            _traceRecord = traceRecord;
            _traceRecordSerializer = traceRecordSerializer;
            this._resolveNeeds = resolveNeeds;

            CreateCustomViewGraph = new RelayCommand(o => OnCreateNewCustomViewGraph());
            RemoveCommand = new RelayCommand(async o => { await InvokeRemove(); });
            RenameCommand = new RelayCommand(o => OnRenameTraceRecordViewCommand());
            // The multi-chart commands are enabled as long as at least one chart can run the
            // matching command, and executing them sends the command to every chart.
            UndoCommand = new RelayCommand(o => InvokeMultiChartUndo(), () => TraceRecordViewModels.Any(o => o.UndoCommand.CanExecute(null)));
            RedoCommand = new RelayCommand(o => InvokeMultiChartRedo(), () => TraceRecordViewModels.Any(o => o.RedoCommand.CanExecute(null)));
            ZoomToYExtentsCommand = new RelayCommand(o => InvokeMultiChartZoomToYExtents(), () => TraceRecordViewModels.Any(o => o.ZoomToYExtentsCommand.CanExecute(null)));
            ZoomToExtentsCommand = new RelayCommand(o => InvokeMultiChartZoomToExtents(), () => TraceRecordViewModels.Any(o => o.ZoomToExtentsCommand.CanExecute(null)));
            ExportTraceCommand = new RelayCommand(o => ExportTraceAsync(), () => AreMultiTraceRecordingsAvailable);
            ExportAsImageCommand = new RelayCommand(o => OnExportAsImageCommand(), () => AreMultiTraceRecordingsAvailable);
            ExportTraceDataCommand = new RelayCommand(o => ExportTraceAsCsvAsync(), () => AreMultiTraceRecordingsAvailable);
            // Enabled only after a splitter drag has finished; see SetChartSplitterStatus.
            ChartGridResetToDefaultSizeCommand = new RelayCommand(OnResetToResetToDefaultSize, () => _isResetToDefaultSizeEnabled);
            SplitterDragCompletedCommand = new RelayCommand(OnSplitterDragCompleted);
            CombineAllAxesCommand = new RelayCommand(o => InvokeMultiChartCombineAllAxes(), () => TraceRecordViewModels.Any(vm => vm.CombineAllAxesCommand.CanExecute(null)));
            SplitAllAxesCommand = new RelayCommand(o => InvokeMultiChartSplitAllAxes(), () => TraceRecordViewModels.Any(vm => vm.SplitAllAxesCommand.CanExecute(null)));
            Graphs = new ObservableCollection<TraceRecordGraphViewModel>();
            foreach (var traceRecordsGraph in traceRecordCustomView.Graphs) AddGraph(traceRecordsGraph);

            // Created after the graphs are added and given only the trace record, so it does not
            // depend on the graph list.
            TraceCustomViewRightSidebarControlViewModel = new TraceCustomViewRightSidebarControlViewModel(_traceRecord);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Viewmodel for the trace right sidebar
        /// </summary>
        public ITraceCustomViewRightSidebarControlViewModel TraceCustomViewRightSidebarControlViewModel { get; }
        public ICommand CreateCustomViewGraph { get; }
        public ICommand RenameCommand { get; }
        public ICommand RemoveCommand { get; }
        public ICommand SplitterDragCompletedCommand { get; }
        public RelayCommand UndoCommand { get; }
        public RelayCommand CombineAllAxesCommand { get; private set; }
        public RelayCommand SplitAllAxesCommand { get; private set; }
        public RelayCommand RedoCommand { get; }
        public RelayCommand ZoomToYExtentsCommand { get; }
        public RelayCommand ZoomToExtentsCommand { get; }
        public RelayCommand ChartGridResetToDefaultSizeCommand { get; }
        public RelayCommand ExportTraceCommand { get; }
        public RelayCommand ExportAsImageCommand { get; }
        public RelayCommand ExportTraceDataCommand { get; }
        /// <summary>
        /// Set by the view; called when the chart grid should return to its default row sizes.
        /// </summary>
        public Action ResetGridRequested { get; set; }
        public ObservableCollection<TraceRecordGraphViewModel> Graphs { get; }

        /// <summary>
        /// Reads and writes the name straight on the custom view model, so a rename made elsewhere
        /// shows up only after a change notification such as the one raised by
        /// OnTraceRecordViewNameRefresh.
        /// </summary>
        public string Name
        {
            get => TraceRecordCustomView.Name;
            set
            {
                TraceRecordCustomView.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsExportButtonVisible { get; set; } = true;

        /// <summary>
        /// Each read builds a new collection by enumerating the current Graphs, so callers get a
        /// snapshot and adding to it does not change the view.
        /// </summary>
        public ObservableCollection<TraceRecordViewModel> TraceRecordViewModels => new ObservableCollection<TraceRecordViewModel>(_traceRecordViewModels);

        public ChangeNameWizard RenameTraceRecordViewPopupWizard
        {
            get => _renameTraceRecordViewPopupWizard;
            set
            {
                _renameTraceRecordViewPopupWizard = value;
                OnPropertyChanged(nameof(RenameTraceRecordViewPopupWizard));
            }
        }

        /// <summary>
        /// Only a real change updates the sync group, so setting the same value again does not
        /// touch the charts.
        /// </summary>
        public bool SyncMultiCharts
        {
            get => _syncMultiCharts;
            set
            {
                if (!Equals(_syncMultiCharts, value))
                {
                    _syncMultiCharts = value;
                    UpdateMultiChartGroup();
                    OnPropertyChanged(nameof(SyncMultiCharts));
                }
            }
        }

        /// <summary>
        /// Unlike ShowTooltip, this setter has no equality check, so every assignment pushes the
        /// value to each chart and runs each chart's ToggleGridCommand.
        /// </summary>
        public bool ShowGrid
        {
            get => _showGrid;
            set
            {
                _showGrid = value;
                foreach (var traceRecordViewModel in TraceRecordViewModels)
                {
                    traceRecordViewModel.ShowGrid = _showGrid;
                    traceRecordViewModel.ToggleGridCommand?.Execute(null);
                }

                OnPropertyChanged(nameof(ShowGrid));
            }
        }

        public bool ShowTooltip
        {
            get => _showTooltip;
            set
            {
                if (_showTooltip == value)
                {
                    return;
                }

                _showTooltip = value;
                foreach (var traceRecordViewModel in TraceRecordViewModels)
                {
                    traceRecordViewModel.ShowTooltip = _showTooltip;
                }

                OnPropertyChanged(nameof(ShowTooltip));
            }
        }

        public bool IsLegendVisible
        {
            get => _isLegendVisible;
            set
            {
                _isLegendVisible = value;
                foreach (var traceRecordViewModel in TraceRecordViewModels)
                {
                    traceRecordViewModel.IsLegendVisible = _isLegendVisible;
                }

                OnPropertyChanged(nameof(IsLegendVisible));
            }
        }

        /// <summary>
        /// True as soon as one graph exists; the three export commands use it as their CanExecute
        /// condition.
        /// </summary>
        public bool AreMultiTraceRecordingsAvailable => TraceRecordViewModels.Any();

        public bool CopyAndBlockViewPortEdit
        {
            get => _copyAndBlockViewPortEdit;
            set
            {
                _copyAndBlockViewPortEdit = value;
                foreach (var traceRecordViewModel in TraceRecordViewModels)
                {
                    traceRecordViewModel.CopyAndBlockViewPortEdit = _copyAndBlockViewPortEdit;
                }

                OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            }

        }

        /// <summary>
        /// Recomputed by CanSync on every read; RefreshProperties raises its change notification
        /// whenever graphs are added, removed or their channels change.
        /// </summary>
        public bool CanSyncMultiChart => CanSync();

        /// <summary>
        /// The custom view
        /// </summary>
        public ITraceRecordCustomView TraceRecordCustomView { get; }

        public TraceCustomGraphSelectionWizard TraceCustomGraphSelectionWizard
        {
            get => _traceCustomGraphSelectionWizard;
            set
            {
                _traceCustomGraphSelectionWizard = value;
                OnPropertyChanged(nameof(TraceCustomGraphSelectionWizard));
            }
        }

        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Deregistering before registering keeps handlers from staying on an old messenger or
        /// being added twice; both steps skip a null messenger.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;

            set
            {
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
            }
        }

        public Func<ITraceRecordManager> TraceRecordManager { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Called by the view to hand over the chart host control used for image export.
        /// </summary>
        internal void SetMultiChartControl(object multiChartControl)
        {
            _multiChartControl = multiChartControl;
        }

        /// <summary>
        /// The wizard's callback writes through the Name setter, so the new name is stored on the
        /// custom view model and a change notification is raised.
        /// </summary>
        private void OnRenameTraceRecordViewCommand()
        {
            RenameTraceRecordViewPopupWizard = new ChangeNameWizard(res => { Name = res; },
                TraceRecordCustomView.Name, LocalizedTexts.NameText, LocalizedTexts.RenameMultiTraceRecordViewHeaderText, null, Int32.MaxValue, LocalizedTexts.MultiTraceRecordViewDisplayText)
            {
                ShowWizard = true
            };
        }

        /// <summary>
        /// UpdateCharts runs first so that the properties notified afterwards, such as
        /// CanSyncMultiChart and AreMultiTraceRecordingsAvailable, are read from the current chart
        /// list.
        /// </summary>
        private void RefreshProperties()
        {
            UpdateCharts();
            OnPropertyChanged(nameof(Graphs));
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(CanSyncMultiChart));
            OnPropertyChanged(nameof(ShowGrid));
            OnPropertyChanged(nameof(ShowTooltip));
            OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            OnPropertyChanged(nameof(AreMultiTraceRecordingsAvailable));
        }

        private void UpdateCharts()
        {
            _traceRecordViewModels = GetTraceRecordViewModels();
            OnPropertyChanged(nameof(TraceRecordViewModels));
        }

        /// <summary>
        /// Gets the viewmodels for each graph
        /// </summary>
        /// <returns>enumeration of graph viewmodels</returns>
        public IEnumerable<TraceRecordViewModel> GetTraceRecordViewModels()
        {
            return Graphs.Select(o => o.TraceRecordViewModel);
        }

        /// <summary>
        /// A null graph is ignored. Needs are resolved before events are attached, the new chart
        /// takes the current legend setting, and the graph is added under the lock. Then properties
        /// and commands are refreshed and, with sync on, the sync group is rebuilt so the new chart
        /// joins it.
        /// </summary>
        private void AddGraph(ITraceRecordGraph traceRecordsGraph)
        {
            if (traceRecordsGraph == null)
            {
                return;
            }

            var traceRecordGraphViewModel = new TraceRecordGraphViewModel(_traceRecord, traceRecordsGraph, _traceRecordSerializer, _resolveNeeds);
            _resolveNeeds(traceRecordGraphViewModel);

            traceRecordGraphViewModel.PropertyChanged += TraceRecordGraphViewModel_PropertyChanged;
            traceRecordGraphViewModel.Removed += TryToRemoveMultiTraceRecordGraph;
            traceRecordGraphViewModel.TraceRecordViewModel.ZoomStateChanged += ZoomStateChanged;
            traceRecordGraphViewModel.TraceRecordViewModel.SignalsChanged += OnInnerSignalsChanged;
            traceRecordGraphViewModel.TraceRecordViewModel.IsLegendVisible = IsLegendVisible;


            lock (_traceResultsLock)
            {
                Graphs.Add(traceRecordGraphViewModel);
            }

            RefreshProperties();
            RefreshCommands();
            if (SyncMultiCharts)
            {
                UpdateMultiChartGroup();
            }
        }

        /// <summary>
        /// Handler for a graph's Removed request. Only a Yes answer removes the graph from the
        /// custom view model; any other answer returns false and keeps it. The graph view model is
        /// dropped from Graphs only in RemoveGraph, which runs on the graph-removed message.
        /// </summary>
        private async Task<bool> TryToRemoveMultiTraceRecordGraph(ITraceRecordGraph traceRecordsGraph)
        {
            string confirmationText = LocalizedTexts.TraceVisualizationDeleteTraceText;
            var result = await HostDialogService?.Invoke()?.ShowMessageDialogAsync(confirmationText, LocalizedTexts.TraceVisualizationDeleteTraceTitle, DialogIcon.Question,
                DialogButtons.YesNo);
            if (result != (int)DialogResult.Yes)
            {
                return false;
            }

            RemoveGraphFromMultiTraceRecordsGraph(traceRecordsGraph);
            return true;

        }

        private void RemoveGraphFromMultiTraceRecordsGraph(ITraceRecordGraph traceRecordsGraph)
        {
            TraceRecordCustomView.RemoveGraph(traceRecordsGraph);
        }

        /// <summary>
        /// When a chart reports ZoomStates.None while sync is on, all charts are zoomed to their
        /// extents so they stay aligned; commands are refreshed in every case because undo and redo
        /// availability may have changed.
        /// </summary>
        private void ZoomStateChanged(ZoomStates states)
        {
            if (states == ZoomStates.None && SyncMultiCharts)
            {
                ZoomToExtentsCommand?.Execute(null);
            }

            RefreshCommands();
        }

        /// <summary>
        /// Passes the current chart snapshot and the sync flag to the helper, which adds the charts
        /// to the named group or takes them out of it.
        /// </summary>
        private void UpdateMultiChartGroup()
        {
            TraceChartSyncHelper.UpdateMultiChartGroup(TraceRecordViewModels, SyncMultiCharts, ChartGroupName);
        }

        /// <summary>
        /// Re-queries the CanExecute state of every command that depends on the charts or on
        /// whether any graph exists.
        /// </summary>
        private void RefreshCommands()
        {
            ExportTraceCommand.InvalidateCanExecuteAsync();
            ExportAsImageCommand.InvalidateCanExecuteAsync();
            ExportTraceDataCommand.InvalidateCanExecuteAsync();
            UndoCommand.InvalidateCanExecuteAsync();
            RedoCommand.InvalidateCanExecuteAsync();
            ZoomToExtentsCommand.InvalidateCanExecuteAsync();
            ZoomToYExtentsCommand.InvalidateCanExecuteAsync();
            CombineAllAxesCommand.InvalidateCanExecuteAsync();
            SplitAllAxesCommand.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// After the axes are combined or split on each chart, commands are refreshed because each
        /// chart's CanExecute for combine and split can change.
        /// </summary>
        private void InvokeMultiChartCombineAllAxes()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.CombineAllAxesCommand?.Execute(null);
            }

            RefreshCommands();
        }

        private void InvokeMultiChartSplitAllAxes()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.SplitAllAxesCommand?.Execute(null);
            }

            RefreshCommands();
        }

        /// <summary>
        /// Does nothing without a manager or supported graph types. With exactly one type the graph
        /// is added at once; with several, the selection wizard is shown. This method does not add
        /// to Graphs itself: graphs enter Graphs only through the constructor or the graph-added
        /// message handler.
        /// </summary>
        private void OnCreateNewCustomViewGraph()
        {
            ITraceRecordManager traceRecordManager = TraceRecordManager?.Invoke();

            if (traceRecordManager == null)
            {
                return;
            }

            IEnumerable<GraphType> supportedGraphTypes = traceRecordManager.SupportedGraphTypes;
            if (supportedGraphTypes == null || !supportedGraphTypes.Any())
            {
                return;
            }

            if (supportedGraphTypes.Count() == 1)
            {
                //There is only one supported graphtype in the current configuration, no need to show the graph type selection wizard
                traceRecordManager.AddGraphInCustomView(TraceRecordCustomView, supportedGraphTypes.First());
            }
            else
            {
                TraceCustomGraphSelectionWizard = new TraceCustomGraphSelectionWizard(TraceRecordCustomView, traceRecordManager, supportedGraphTypes)
                {
                    ShowWizard = true
                };
            }

        }

        /// <summary>
        /// Sync needs at least two charts, each with a primary axis. Every X-axis channel must be a
        /// time channel with data, and all its non-null values must equal the first value or share
        /// its runtime type. All collected X-axis lists must then match in length and in each
        /// value. Example: two charts with X values 0, 1, 2 give true; if the second has 0, 1, 2, 3
        /// the lengths differ and it gives false.
        /// </summary>
        private bool CanSync()
        {
            if (!TraceRecordViewModels.Any() || TraceRecordViewModels.Count < 2)
            {
                return false;
            }

            var xAxisDataPointsList = new List<IList<IDataValue>>();

            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                if (traceRecordViewModel?.TraceRecordChannelContentViewModels == null || !VisualizationHelper.IsAnyPrimaryAxis(traceRecordViewModel.TraceRecordChannelContentViewModels))
                {
                    return false;
                }

                foreach (var traceRecordChannel in traceRecordViewModel.TraceRecordChannelContentViewModels)
                {
                    if (!traceRecordChannel.IsXAxis)
                    {
                        continue;
                    }

                    if (!traceRecordChannel.IsTimeChannel)
                    {
                        return false;
                    }

                    var dataPointsForXAxisTraceChannel = traceRecordChannel.DataPoints;
                    if (dataPointsForXAxisTraceChannel == null || dataPointsForXAxisTraceChannel.Count == 0)
                    {
                        return false;
                    }

                    var dataPointsForXAxis0 = dataPointsForXAxisTraceChannel[0].Value;
                    var runtimeType = dataPointsForXAxis0?.GetType();

                    foreach (var point in dataPointsForXAxisTraceChannel)
                    {
                        var dataPointsForXAxis1 = point.Value;

                        if (dataPointsForXAxis1 == null || dataPointsForXAxis0 == null)
                        {
                            return false;
                        }

                        if (!Equals(dataPointsForXAxis1, dataPointsForXAxis0)
                            && dataPointsForXAxis1.GetType() != runtimeType)
                        {
                            return false;
                        }
                    }

                    xAxisDataPointsList.Add(dataPointsForXAxisTraceChannel
                        .Select(dp => dp.Value)
                        .ToList());
                }
            }

            // With at most one X-axis list collected there is nothing to compare, so sync is
            // allowed.
            if (xAxisDataPointsList.Count <= 1)
            {
                return true;
            }

            // The first chart's X values are the reference; each other list is compared element by
            // element on the inner Value.
            var refList = xAxisDataPointsList[0];
            for (int i = 1; i < xAxisDataPointsList.Count; i++)
            {
                if (refList.Count != xAxisDataPointsList[i].Count)
                {
                    return false;
                }

                if (refList.Where((t, j) => !Equals(t.Value, xAxisDataPointsList[i][j].Value)).Any())
                {
                    return false;
                }
            }

            return true;
        }

        private void InvokeMultiChartUndo()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.UndoCommand?.Execute(null);
            }
        }

        private void InvokeMultiChartRedo()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.RedoCommand?.Execute(null);
            }
        }

        private void InvokeMultiChartZoomToYExtents()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.ZoomToYExtentsCommand?.Execute(null);
            }
        }

        private void InvokeMultiChartZoomToExtents()
        {
            foreach (var traceRecordViewModel in TraceRecordViewModels)
            {
                traceRecordViewModel.ZoomToExtentsCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Exports the whole trace record, not only this view. The suggested file name comes from
        /// the trace record's name, while the FMD and PNG exports use the view name.
        /// </summary>
        private void ExportTraceAsCsvAsync()
        {
            if (_traceRecord != null)
            {
                //Init file dialog for export
                var saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = LocalizedTexts.CSVFileFilter + " | *.csv",
                    FileName = GetSafeTraceExportFileName(_traceRecord.Name),
                    AddExtension = true,
                    DefaultExt = ".csv"
                };

                var hostDialogService = this.HostDialogService?.Invoke();

                if (hostDialogService == null)
                {
                    Messenger.Logger.Error("HostDialogService is NULL, cannot export Trace as CSV...");
                    return;
                }

                var task = hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);

                // The continuation runs after the dialog closes, so serialisation and the file
                // write happen off the caller. Any failure, including empty serialiser output, is
                // shown to the user as an error dialog.
                task.ContinueWith(o =>
                {
                    if (task.Result == DialogResult.OK)
                    {
                        try
                        {
                            var savedData = _traceRecordSerializer.Serialize(_traceRecord, FileFormat.CSV_V1_0);
                            if (savedData == null)
                            {
                                throw new Exception("No trace data available.");
                            }

                            string fileName = saveFileDialog.FileName;
                            // A name without the extension gets it appended, so "run1" is saved as
                            // "run1.csv".
                            if (!fileName.EndsWith(".csv"))
                            {
                                fileName += ".csv";
                            }

                            File.WriteAllBytes(fileName, savedData);
                        }
                        catch (Exception ex)
                        {
                            HostDialogService?.Invoke()
                                ?.ShowMessageDialogAsync(ex.Message, "Error...", DialogIcon.Error,
                                    DialogButtons.Ok);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The whole export runs inside an async lambda invoked on the application dispatcher, so
        /// the dialog, the rendering and the file write happen on the UI thread.
        /// </summary>
        private void OnExportAsImageCommand()
        {
            Task.Run(() => ApplicationDispatcher.Current.Invoke(async () =>
            {
                var saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = LocalizedTexts.PNGFileFilter + " | *.png",
                    FileName = GetSafeTraceExportFileName(Name),
                    AddExtension = true,
                    DefaultExt = ".png"
                };

                var hostDialogService = this.HostDialogService?.Invoke();

                if (hostDialogService == null)
                {
                    Messenger.Logger.Error("HostDialogService is NULL, cannot export Multi Trace as PNG...");
                    return;
                }

                var result = await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);

                // If the chart control is not set, is not a FrameworkElement or has zero size, the
                // image is null and no file is written.
                var image = result == DialogResult.OK ? GetMultiTraceRecordMultiChartControlImage() : null;
                if (result == DialogResult.OK && image == null)
                {
                    Messenger?.Logger.Error("Chart control is not available, cannot export Multi Trace as PNG...");
                }

                //Save Image
                if (image != null)
                {
                    try
                    {
                        // File.Create overwrites an existing file; an IOException, such as a file
                        // held open by another process, is reported with a localized message,
                        // while other exceptions are not caught here.
                        using (Stream fileStream = File.Create(saveFileDialog.FileName))
                        {
                            var encoder = new PngBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(image));
                            encoder.Save(fileStream);
                        }
                    }
                    catch (IOException)
                    {
                        await hostDialogService.ShowMessageDialogAsync(string.Format(LocalizedTexts.FileBlockedByOtherProcessText, saveFileDialog.FileName), LocalizedTexts.FileBlockedByOtherProcessTitle, DialogIcon.Error, DialogButtons.Ok);
                    }
                }

                saveFileDialog.Dispose();
            }));
        }

        /// <summary>
        /// Saves the trace record as FMD. The write needs the serialiser to also implement
        /// ITraceRecordSerializer; otherwise the continuation returns without writing or showing
        /// any message.
        /// </summary>
        private void ExportTraceAsync()
        {
            //Init file dialog for export
            var saveFileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = LocalizedTexts.FMDFileFilter + " | *.fmd",
                FileName = GetSafeTraceExportFileName(Name),
                AddExtension = true,
                DefaultExt = ".fmd"
            };

            var hostDialogService = this.HostDialogService?.Invoke();

            if (hostDialogService == null)
            {
                Messenger.Logger.Error("HostDialogService is NULL, cannot export trace as FMD...");
                return;
            }

            var task = hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);

            task.ContinueWith(o =>
            {
                if (task.Result == DialogResult.OK)
                {
                    try
                    {
                        // Serialisation time is measured in ticks and sent as a time-measurement
                        // message with LoggingLevel.Off.
                        var start = DateTime.Now.Ticks;

                        var traceRecordSerializer = _traceRecordSerializer as ITraceRecordSerializer;

                        if (traceRecordSerializer == null)
                        {
                            return;
                        }

                        var savedData = traceRecordSerializer.Serialize(_traceRecord, FileFormat.FMD_V1_0);

                        // Null or empty output is turned into an exception so the catch block
                        // below shows it to the user.
                        if (savedData == null || !savedData.Any())
                        {
                            throw new Exception("No trace data available.");
                        }

                        var timeMeasurement = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"MultiTraceRecordViewModel.ExportTraceAsync - Serialize: {Name}");
                        Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(timeMeasurement, LoggingLevel.Off, timeMeasurement.DisplayText));

                        string fileName = saveFileDialog.FileName;
                        if (!fileName.EndsWith(".fmd"))
                        {
                            fileName += ".fmd";
                        }

                        File.WriteAllBytes(fileName, savedData);
                    }
                    catch (Exception ex)
                    {
                        hostDialogService
                            ?.ShowMessageDialogAsync(ex.Message, "Error...", DialogIcon.Error,
                                DialogButtons.Ok);
                    }
                }
            });
        }

        /// <summary>
        /// Each invalid file-name character becomes an underscore, so "A/B:C" becomes "A_B_C"; a
        /// null name is handled like an empty one.
        /// </summary>
        private static string GetSafeTraceExportFileName(string name)
        {
            string traceExportName = name ?? "";
            return string.Join("_", traceExportName.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Size is taken from the control's actual layout size, truncated to whole pixels (800.7
        /// becomes 800). A size of zero in either direction gives null. Rendering runs on the
        /// control's own dispatcher at 96 DPI in Pbgra32.
        /// </summary>
        private RenderTargetBitmap GetMultiTraceRecordMultiChartControlImage()
        {
            if (!(_multiChartControl is FrameworkElement))
            {
                return null;
            }

            var visual = (FrameworkElement)_multiChartControl;
            int width = (int)visual.ActualWidth;
            int height = (int)visual.ActualHeight;
            if (width == 0 || height == 0)
            {
                return null;
            }

            RenderTargetBitmap rtb = null;

            visual.Dispatcher.Invoke(() =>
            {
                rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
                rtb.Render(visual);
            });

            return rtb;
        }

        /// <summary>
        /// After the view resets the grid, the reset command is disabled until the next splitter
        /// drag.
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
        /// Stores the flag read by the reset command's CanExecute and re-queries the command so the
        /// button state follows it.
        /// </summary>
        private void SetChartSplitterStatus(bool isSplitterActive)
        {
            _isResetToDefaultSizeEnabled = isSplitterActive;
            ChartGridResetToDefaultSizeCommand?.InvalidateCanExecuteAsync();
        }
        #endregion


        #region Event Handler

        /// <summary>
        /// Handler invoked every time a graph is added to a customView
        /// </summary>
        private void OnTraceRecordCustomViewGraphAdded(object arg1, DataMessageArgs<ITraceRecordGraph> args)
        {
            //Check if the added graph is in this viewmodel graphs
            if (TraceRecordCustomView.Graphs.Contains(args.Data))
            {
                // Graph-added messages reach every custom view, so only graphs that belong to this
                // view's model are added.
                AddGraph(args.Data);
            }
        }

        /// <summary>
        /// Handler invoked every time a graph is removed from a customView
        /// </summary>
        private void OnTraceRecordCustomViewGraphRemoved(object arg1, DataMessageArgs<ITraceRecordGraph> args)
        {
            RemoveGraph(args.Data);
        }

        /// <summary>
        /// Ignores null graphs and graphs with no matching view model. Handlers are detached before
        /// removal so the dropped view model no longer calls back into this one; then the list,
        /// properties and commands are refreshed.
        /// </summary>
        private void RemoveGraph(ITraceRecordGraph traceRecordsGraph)
        {
            if (traceRecordsGraph == null)
            {
                return;
            }

            var traceRecordGraphViewModel = Graphs.FirstOrDefault(o => o.TraceRecordGraph == traceRecordsGraph);
            if (traceRecordGraphViewModel == null)
            {
                return;
            }

            traceRecordGraphViewModel.PropertyChanged -= TraceRecordGraphViewModel_PropertyChanged;
            traceRecordGraphViewModel.Removed = null;
            traceRecordGraphViewModel.TraceRecordViewModel.ZoomStateChanged = null;
            traceRecordGraphViewModel.TraceRecordViewModel.SignalsChanged -= OnInnerSignalsChanged;

            lock (_traceResultsLock)
            {
                Graphs.Remove(traceRecordGraphViewModel);
            }

            RefreshProperties();
            RefreshCommands();
        }

        private void OnInnerSignalsChanged(object sender, EventArgs e)
        {
            RefreshCommands();
        }

        /// <summary>
        /// Only a change of a graph's channel list matters here, because it can change the chart
        /// snapshot, sync eligibility and command states.
        /// </summary>
        private void TraceRecordGraphViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TraceRecordGraphViewModel.AllTraceRecordChannelViewModels))
            {
                RefreshProperties();
                RefreshCommands();
            }
        }

        /// <summary>
        /// Register messages
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            // Listens for graphs added to or removed from a custom view and for view name
            // refreshes; each handler filters or refreshes on its own.
            messenger?.Register<DataMessageArgs<ITraceRecordGraph>>(TraceMessageTypeDefines.TraceRecordCustomViewGraphAdded, OnTraceRecordCustomViewGraphAdded);
            messenger?.Register<DataMessageArgs<ITraceRecordGraph>>(TraceMessageTypeDefines.TraceRecordCustomViewGraphRemoved, OnTraceRecordCustomViewGraphRemoved);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordViewNameRefresh, OnTraceRecordViewNameRefresh);
        }

        /// <summary>
        /// Deregister messages
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecordGraph>>(TraceMessageTypeDefines.TraceRecordCustomViewGraphAdded, OnTraceRecordCustomViewGraphAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecordGraph>>(TraceMessageTypeDefines.TraceRecordCustomViewGraphRemoved, OnTraceRecordCustomViewGraphRemoved);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordViewNameRefresh, OnTraceRecordViewNameRefresh);
        }

        /// <summary>
        /// The message data is not checked, so any view name refresh re-reads this view's Name.
        /// </summary>
        private void OnTraceRecordViewNameRefresh(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            OnPropertyChanged(nameof(Name));
        }

        /// <summary>
        /// Asks for confirmation and, only on Yes, asks the trace record manager to remove this
        /// whole custom view; nothing happens if the manager is not available.
        /// </summary>
        private async Task InvokeRemove()
        {

            string confirmationText = LocalizedTexts.TraceViewVisualizationDeleteTraceText;
            var result = await HostDialogService?.Invoke()?.ShowMessageDialogAsync(confirmationText, LocalizedTexts.TraceViewVisualizationDeleteTraceTitle, DialogIcon.Question,
                DialogButtons.YesNo);
            if (result != (int)DialogResult.Yes)
            {
                return;
            }

            TraceRecordManager?.Invoke()?.RemoveCustomView(TraceRecordCustomView);
        }
        #endregion

    }
}
