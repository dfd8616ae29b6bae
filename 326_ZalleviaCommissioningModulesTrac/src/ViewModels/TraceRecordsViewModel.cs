using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// View model to contain one or more TraceRecordViewModels.
    /// </summary>
    public class TraceRecordsViewModel : ViewModelBase, INeedMessenger, INeedHostDialogService, INeedMultiTraceRecordManager, ISuspendableViewModel
    {

        #region Fields
        /// <summary>The trace record serializer.</summary>
        private readonly ITraceRecordSerializerBase _traceRecordSerializer;

        /// <summary>The multi trace record.</summary>
        private readonly IMultiTraceRecord _multiTraceRecord;

        /// <summary>The Collection of all shown time course in the display.</summary>
        private ObservableCollection<IsHeaderContentMarker> _allTraceRecordChannelViewModels;

        /// <summary>The trace result view models.</summary>
        private ObservableCollection<TraceRecordViewModel> _traceResultViewModels;

        /// <summary>The selected trace record view model.</summary>
        private TraceRecordViewModel _selectedTraceRecordViewModel;

        /// <summary>
        /// Represents if the chart is visible. This value does not depend on the <see cref="AreTraceRecordingsAvailable"/>.
        /// </summary>
        private bool _isChartVisibleSelected;

        /// <summary><c>true</c> if the legends are to be visible, <c>false</c> if not.</summary>
        private bool _isLegendVisible;

        /// <summary>
        /// Represents if the table is visible. This value does not depend on the <see cref="AreTraceRecordingsAvailable"/>.
        /// </summary>
        private bool _isTableVisibleSelected;

        /// <summary>
        /// Represents the state of the tooltip visibility
        /// </summary>
        private bool _showTooltip;

        /// <summary>
        /// Represents the trace mode
        /// </summary>
        private TraceMode _traceMode;

        /// <summary>
        /// Represents the suspended status.
        /// </summary>
        private bool _isSuspended;

        /// <summary>The time range equality comparer for <see cref="ITraceRecordChannel"/>.</summary>
        private readonly TraceRecordChannelEqualityComparer _traceRecordChannelEqualityComparer =
            new TraceRecordChannelEqualityComparer();

        /// <summary>Thread lock for reset and suspend of <see cref="TraceRecordsViewModel"/> in multi context.</summary>
        private readonly object _traceResultsLock = new object();
        #endregion

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceRecordsViewModel"/> class.
        /// </summary>
        /// <param name="multiTraceRecord">The multi trace record.</param>
        /// <param name="resolveNeeds">The resolve needs.</param>
        /// <param name="traceRecordSerializer">The trace record serializer.</param>
        public TraceRecordsViewModel(IMultiTraceRecord multiTraceRecord, Action<object> resolveNeeds,
                                     ITraceRecordSerializerBase traceRecordSerializer)
        {
            _traceRecordSerializer = traceRecordSerializer;
            ResolveNeeds = resolveNeeds;
            _multiTraceRecord = multiTraceRecord;
            // The chart view is the starting view. Resume then builds the view models from the
            // multi trace record.
            IsChartVisibleSelected = true;
            IsTableVisibleSelected = false;
            Resume();
        }
        #endregion

        #region Properties
        /// <summary>Gets the resolve needs.</summary>
        public Action<object> ResolveNeeds { get; }

        /// <summary>Gets or sets the messenger.</summary>
        public IMessenger Messenger { get; set; }

        /// <summary>Gets or sets the host dialog service.</summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>Provides access to the trace record manager instance to automatically save results.</summary>
        public Func<IMultiTraceRecordManager> MultiTraceRecordManager { get; set; }

        /// <summary>
        /// Indicates whether the application-defined domain-coordinates between charts are synchronized.
        /// </summary>
        public bool CopyAndBlockViewPortEdit
        {
            get
            {
                // With no selection this reads false, and the setter does nothing. The value
                // itself is stored on the selected recording, so it changes whenever the selection
                // changes.
                return SelectedTraceRecordViewModel is not null && SelectedTraceRecordViewModel.CopyAndBlockViewPortEdit;
            }

            set
            {
                if (SelectedTraceRecordViewModel is not null &&
                    !Equals(SelectedTraceRecordViewModel.CopyAndBlockViewPortEdit, value))
                {
                    SelectedTraceRecordViewModel.CopyAndBlockViewPortEdit = value;
                    OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
                }
            }
        }

        /// <summary>
        /// Indicates whether the tooltip should be visible
        /// </summary>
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

                if (SelectedTraceRecordViewModel is not null)
                {
                    SelectedTraceRecordViewModel.ShowTooltip = _showTooltip;
                }

                OnPropertyChanged(nameof(ShowTooltip));
            }
        }

        /// <summary>
        /// Occurs when the X axis of a trace changes.
        /// </summary>
        public event EventHandler<EventArgs> XAxisChanged;

        /// <summary>
        /// Indicates whether the legends should be visible
        /// </summary>
        public bool IsLegendVisible
        {
            get => _isLegendVisible;
            set
            {
                if (_isLegendVisible == value)
                {
                    return;
                }

                _isLegendVisible = value;

                if (SelectedTraceRecordViewModel is not null)
                {
                    SelectedTraceRecordViewModel.IsLegendVisible = _isLegendVisible;
                }

                OnPropertyChanged(nameof(IsLegendVisible));
            }
        }

        /// <summary>Represents if there are any <see cref="TraceRecordViewModel" /> visible.</summary>
        public bool AreTraceRecordingsAvailable
        {
            get
            {
                // With an empty list this is still true when a recording is selected in OverPlot
                // mode.
                return TraceRecordViewModels?.Any() == true ||
                       (SelectedTraceRecordViewModel is not null && TraceMode == TraceMode.OverPlot);
            }
        }

        /// <summary>
        /// Represents if the visible view is a chart. This value inherently depends on <see cref="AreTraceRecordingsAvailable"/>.
        /// </summary>
        public bool IsChartVisible
        {
            get { return AreTraceRecordingsAvailable && IsChartVisibleSelected; }
        }

        /// <summary>Gets or sets the mode of the trace record.</summary>
        public TraceMode TraceMode
        {
            get => _traceMode;
            set
            {
                if (Equals(_traceMode, value))
                {
                    return;
                }

                // The value is pushed to the selected recording, and dependent bindings are notified.
                _traceMode = value;

                if (SelectedTraceRecordViewModel is not null)
                {
                    SelectedTraceRecordViewModel.TraceMode = _traceMode;
                }

                OnPropertyChanged(nameof(TraceMode));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Represents if the chart should be visible
        /// </summary>
        public bool IsChartVisibleSelected
        {
            get
            {
                return _isChartVisibleSelected;
            }
            set
            {
                // notifying the controls inside the view that the visibility property was changed
                _isChartVisibleSelected = value;

                // Choosing the chart clears the table. Setting false does not select the table, so
                // both flags can be false at the same time.
                if (value)
                {
                    IsTableVisibleSelected = false;
                }
                OnPropertyChanged(nameof(IsChartVisibleSelected));

                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Represents if the table should be visible
        /// </summary>
        public bool IsTableVisibleSelected
        {
            get
            {
                return _isTableVisibleSelected;
            }
            set
            {
                // notifying the controls inside the view that the visibility property was changed
                _isTableVisibleSelected = value;

                // This mirrors the chart setter. The recursive call ends because the other setter
                // only calls back when it receives true.
                if (value)
                {
                    IsChartVisibleSelected = false;
                }
                OnPropertyChanged(nameof(IsTableVisibleSelected));

                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>Gets or sets the selected trace record view model.</summary>
        public TraceRecordViewModel SelectedTraceRecordViewModel
        {
            get
            {
                return _selectedTraceRecordViewModel;
            }
            set
            {
                // Selecting the same recording again does nothing, so the previous settings are
                // never copied onto the recording itself.
                if (Equals(value, _selectedTraceRecordViewModel))
                {
                    return;
                }

                // Delete selection in previous trace
                if (_selectedTraceRecordViewModel is not null)
                {
                    // Only one recording is marked as selected at a time. The old one is cleared
                    // before the new one is set.
                    _selectedTraceRecordViewModel.IsSelected = false;
                }

                // Remember previous chart extents to copy to the new one
                IList<ITraceRecordChannel> oldTraceRecordChannels = null;
                IAxisViewModel oldXAxisViewModels = null;
                IList<IAxisViewModel> oldYAxisViewModels = null;

                if (_selectedTraceRecordViewModel is not null)
                {
                    // These settings are captured before the field is reassigned. LoadData can no
                    // longer reach the previous recording once the new one is stored.
                    oldTraceRecordChannels =
                        _selectedTraceRecordViewModel.ContentViewModels
                            ?.OfType<TraceRecordChannelViewModel>().Select(x => x.Container as ITraceRecordChannel)
                            .Where(x => x is not null).OrderBy(x => x.ChannelId).ToList();
                    oldXAxisViewModels = _selectedTraceRecordViewModel.XAxis;
                    oldYAxisViewModels = _selectedTraceRecordViewModel.YAxes?.ToList();
                }

                _selectedTraceRecordViewModel = value;

                if (_selectedTraceRecordViewModel is not null)
                {
                    // The same ZalleviaViewPortManager instance is used for all charts. Presets are the Extents of each chart.
                    // Zoom presets for X are those of the current chart, while the others are chosen from the chart that was visible before.
                    var viewportManager = _selectedTraceRecordViewModel.ViewportManager;
                    if (viewportManager is not null)
                    {
                        // Free is set on the shared viewport manager before LoadData runs, and
                        // LoadData changes it again. If the chart is already initialised, it
                        // simply stays Free.
                        viewportManager.ZoomMode = ZoomMode.Free;
                    }

                    _selectedTraceRecordViewModel.IsSelected = true;
                    // The tooltip and legend settings are held here and pushed to whichever
                    // recording becomes selected, so they carry over between recordings.
                    _selectedTraceRecordViewModel.ShowTooltip = ShowTooltip;
                    _selectedTraceRecordViewModel.IsLegendVisible = IsLegendVisible;

                    if (!_selectedTraceRecordViewModel.IsChartInitialised)
                    {
                        // LoadData builds chart data and must run on the UI thread. It runs
                        // directly when the caller is already on that thread, and otherwise it is
                        // marshalled there synchronously, so it has finished before the
                        // notifications below.
                        if (ApplicationDispatcher.Current?.CheckAccess() is true)
                        {
                            LoadData(oldTraceRecordChannels, oldXAxisViewModels, oldYAxisViewModels);
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() =>
                            {
                                LoadData(oldTraceRecordChannels, oldXAxisViewModels, oldYAxisViewModels);
                            });
                        }
                    }
                    else if (_selectedTraceRecordViewModel.ZoomHistoryManager.CanUndo())
                    {
                        // A recording that already has zoom history is flagged so that its next
                        // history change is treated as coming from outside its own chart.
                        _selectedTraceRecordViewModel.HistoryChangesAppliedFromOtherSource = true;
                    }

                    // Set trace mode (immediate or delayed)
                    _selectedTraceRecordViewModel.TraceMode = TraceMode;
                }

                // This cannot run on dispatcher, since LoadData will fire into indeterminate ChartVisibility-PropertyChanged (sometimes true sometimes false)
                OnPropertyChanged(nameof(SelectedTraceRecordViewModel));

                // This will update trace mode buttons
                OnPropertyChanged(string.Empty);
                // Commands are re-evaluated after the notifications above, so their CanExecute
                // sees the new selection, trace mode and visibility flags.
                _selectedTraceRecordViewModel?.InvalidateCommands();
            }
        }

        /// <summary>
        /// Collection or all shown time curve inside the display to mark as time curve within the list
        /// </summary>
        public ObservableCollection<IsHeaderContentMarker> AllTraceRecordChannelViewModels
        {
            get => _allTraceRecordChannelViewModels;
            set
            {
                _allTraceRecordChannelViewModels = value;
                OnPropertyChanged(nameof(AllTraceRecordChannelViewModels));
            }
        }

        /// <summary>
        /// Contains all record in this context.
        /// </summary>
        public ObservableCollection<TraceRecordViewModel> TraceRecordViewModels
        {
            get { return _traceResultViewModels; }
            set
            {
                _traceResultViewModels = value;
                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Represents the suspended status of the <see cref="TraceRecordsViewModel"/>, so <see cref="TraceRecordViewModels"/> are all disposed.
        /// It is still possible to resume/initialized from <see cref="_multiTraceRecord"/> containing all trace records of this multi context.
        /// </summary>
        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }

                _isSuspended = value;
                OnPropertyChanged(nameof(IsSuspended));
            }
        }
        #endregion

        #region Public Methods and Operators
        /// <summary>
        /// Handles the different selection-changed events
        /// </summary>
        /// <param name="selectedItems">The selected items.</param>
        public void SelectTraceRecordChannelViewModel(ObservableCollection<object> selectedItems)
        {
            // RenderableSeriesViewModels-Selection
            if (SelectedTraceRecordViewModel?.AllRenderableSeriesViewModels is not null)
            {
                var lastSelectedTraceRecordChannelViewModel =
                    selectedItems.OfType<TraceRecordChannelViewModel>().ToList();

                TraceRecordContentItemViewModel lastSelectedContentViewModel = null;

                foreach (var renderableSeries in SelectedTraceRecordViewModel.AllRenderableSeriesViewModels)
                {
                    if (renderableSeries is LineRenderableSeriesViewModel lineRenderableSeriesViewModel)
                    {
                        if (lineRenderableSeriesViewModel.Tag is TraceRecordContentItemViewModel tagViewModel)
                        {
                            // A series is selected exactly when its tagged channel is among the
                            // selected items. Every other series is deselected.
                            if (lastSelectedTraceRecordChannelViewModel.Contains<TraceRecordContentItemViewModel>(tagViewModel))
                            {
                                lineRenderableSeriesViewModel.IsSelected = true;
                                tagViewModel.IsSelected = true;
                            }
                            else
                            {
                                lineRenderableSeriesViewModel.IsSelected = false;
                                tagViewModel.IsSelected = false;
                            }

                            // Among the selected channels, the one with the latest
                            // SelectionTimeStamp wins. It decides the axis highlighting and the
                            // grid.
                            if (lastSelectedContentViewModel is null && tagViewModel.IsSelected)
                            {
                                lastSelectedContentViewModel = tagViewModel;
                            }
                            else if (lastSelectedContentViewModel is not null && tagViewModel.IsSelected &&
                                     lastSelectedContentViewModel.SelectionTimeStamp < tagViewModel.SelectionTimeStamp)
                            {
                                lastSelectedContentViewModel = tagViewModel;
                            }
                        }
                    }
                }

                if ((lastSelectedContentViewModel as TraceRecordChannelViewModel)?.IsCombined == true)
                {
                    ((TraceRecordChannelViewModel)lastSelectedContentViewModel).UpdateAxisHighlighting();
                }

                // This is called even when no channel is selected, in which case null is passed.
                SelectedTraceRecordViewModel.UpdateChartGrid(lastSelectedContentViewModel as
                                                                 TraceRecordChannelViewModel);
            }

            // AnnotationViewModels-Selection
            if (SelectedTraceRecordViewModel?.AnnotationViewModels is not null)
            {
                var lastSelectedTraceRecordTriggerViewModel =
                    selectedItems.OfType<TraceRecordTriggerViewModel>().ToList();

                foreach (IAnnotationViewModel annotation in SelectedTraceRecordViewModel.AnnotationViewModels)
                {
                    if (annotation is TriggerLineAnnotationViewModel triggerLineAnnotationViewModel)
                    {
                        var tagViewModel = triggerLineAnnotationViewModel
                            .TraceRecordTriggerViewModel;

                        if (tagViewModel is not null)
                        {
                            // Trigger lines follow the same rule as the channels. Highlight runs
                            // on every trigger line, including those without a trigger view model,
                            // so deselected lines are refreshed as well.
                            if (lastSelectedTraceRecordTriggerViewModel.Contains(triggerLineAnnotationViewModel
                                                                                     .TraceRecordTriggerViewModel))
                            {
                                triggerLineAnnotationViewModel.IsSelected = true;
                                tagViewModel.IsSelected = true;
                            }
                            else
                            {
                                triggerLineAnnotationViewModel.IsSelected = false;
                                tagViewModel.IsSelected = false;
                            }
                        }

                        triggerLineAnnotationViewModel.Highlight();
                    }
                }
            }
        }

        /// <summary>
        /// Suspends this instance asynchronously and disposes all <see cref="TraceRecordViewModels"/> but keeps <see cref="_multiTraceRecord"/>.
        /// In that case, the purpose is to dispose all <see cref="TraceRecordViewModels"/> and <see cref="AllTraceRecordChannelViewModels"/>
        /// </summary>
        public async Task SuspendAsync()
        {
            var dispatcher = ApplicationDispatcher.Current;

            if (dispatcher?.CheckAccess() == false)
            {
                await dispatcher.InvokeAsync(Suspend);
            }
            else
            {
                Suspend();
            }
        }

        /// <summary>
        /// Resume the <see cref="TraceRecordsViewModel"/> with <see cref="TraceRecordViewModels"/> initialized from <see cref="_multiTraceRecord"/>.
        /// This will restore <see cref="TraceRecordViewModels"/> and <see cref="AllTraceRecordChannelViewModels"/> and keeps setting <see cref="IsSuspended"/> to <c>false</c>.
        /// </summary>
        public async Task ResumeAsync()
        {
            var dispatcher = ApplicationDispatcher.Current;

            if (dispatcher?.CheckAccess() == false)
            {
                await dispatcher.InvokeAsync(Resume);
            }
            else
            {
                Resume();
            }
        }

        public bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // Only a bare F2 is handled. Any modifier key, or having no selected recording,
            // returns false.
            if (dataKey == Key.F2 && modifierKeys == default && SelectedTraceRecordViewModel is not null)
            {
                // rename trace if none of the channels is selected
                if (!SelectedTraceRecordViewModel.ContentViewModels.Any(x => x.IsSelected))
                {
                    SelectedTraceRecordViewModel.RenameCommand?.Execute(this);
                }
                else
                {
                    // Rename only computed channels on keystroke (always exactly one selected channel)
                    if (SelectedTraceRecordViewModel.ContentViewModels.FirstOrDefault(
                            x => x.Container is IComputedTraceRecordChannel && x.IsSelected) is not TraceRecordChannelViewModel
                            traceRecordChannelViewModel)
                    {
                        // A selection that contains no computed channel is ignored.
                        return false;
                    }

                    if (traceRecordChannelViewModel.EditCommand?.CanExecute(null) == true)
                    {
                        traceRecordChannelViewModel.EditCommand?.Execute(this);
                        // True is returned only when the edit command actually ran.
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region Methods

        /// <summary>Removes the trace record.</summary>
        /// <param name="traceRecord">The trace record.</param>
        internal void RemoveTraceRecord(ITraceRecord traceRecord)
        {
            // Removal is queued on the UI thread and not awaited, so the caller returns before the
            // collections change.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                var traceResultWrapper = TraceRecordViewModels
                    ?.FirstOrDefault(x => Equals(x.TraceRecord, traceRecord));
                CleanupTraceRecord(traceResultWrapper);

                // When the removed recording was the selected one, the selection moves to the last
                // remaining recording, or to null when none are left.
                if (Equals(SelectedTraceRecordViewModel, traceResultWrapper))
                {
                    // Select last one
                    SelectedTraceRecordViewModel = TraceRecordViewModels?.LastOrDefault();
                }

                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            });
        }

        private void LoadData(IList<ITraceRecordChannel> oldTraceRecordChannels, IAxisViewModel oldXAxisViewModels,
                              IList<IAxisViewModel> oldYAxisViewModels)
        {
            // Should be set to true not when the same tracerecord is reloaded after suspend, but rather when both traces itself are similar
            var oldZalleviaInfos = false;

            if (_selectedTraceRecordViewModel is not null)
            {
                var viewportManager = _selectedTraceRecordViewModel.ViewportManager;

                if (viewportManager is not null)
                {
                    // The same ZalleviaViewPortManager instance is used for all charts. Presets are the Extents of each chart.
                    // Zoom presets for X are those of the current/old chart, while the others are chosen from the chart that was visible before
                    viewportManager.ZoomMode = ZoomMode.ExtentsAll;
                    if (oldTraceRecordChannels is not null)
                    {
                        // Compare new too old channels and copy colors and so on
                        var newTraceRecordChannels =
                            SelectedTraceRecordViewModel.ContentViewModels?.OfType<TraceRecordChannelViewModel>()
                                                        .Select(x => x.Container as ITraceRecordChannel)
                                                        .Where(x => x is not null).OrderBy(x => x.ChannelId).ToList();

                        if (newTraceRecordChannels is not null)
                        {
                            oldZalleviaInfos = oldTraceRecordChannels.SequenceEqual(newTraceRecordChannels,
                                                                                 _traceRecordChannelEqualityComparer);
                        }

                        if (oldZalleviaInfos)
                        {
                            // The loop may index both lists with the same i because SequenceEqual
                            // returned true, which proves that both lists have the same length.
                            for (int i = 0; i < newTraceRecordChannels.Count; i++)
                            {
                                newTraceRecordChannels[i].Color = oldTraceRecordChannels[i].Color;
                                newTraceRecordChannels[i].IsVisible = oldTraceRecordChannels[i].IsVisible;
                                newTraceRecordChannels[i].IsCombined = oldTraceRecordChannels[i].IsCombined;
                                newTraceRecordChannels[i].AxisGroupId = oldTraceRecordChannels[i].AxisGroupId;
                            }
                        }
                    }

                    // The chart is built after the channel settings are copied, so the copied
                    // colours, visibility, combining and axis groups are used when it is drawn.
                    _selectedTraceRecordViewModel.InitChartData();

                    // Zoom is copied only when the channels matched. A recording with different
                    // channels keeps the ExtentsAll zoom set above.
                    if (_selectedTraceRecordViewModel is not null && oldZalleviaInfos)
                    {
                        // Prepare the history due to other source instead of SciChart2DChart that is already in place (copying zoom to all charts)
                        if (CopyAndBlockViewPortEdit)
                        {
                            // This goes to the getter of CopyAndBlockViewPortEdit, which reads the
                            // newly selected recording, so the flag comes from that recording and
                            // not from the previous one.
                            _selectedTraceRecordViewModel.HistoryChangesAppliedFromOtherSource = true;
                        }

                        // The same ZalleviaViewPortManager instance is used for all charts. Presets are the Extents of each chart.
                        // Zoom presets for X are those of the current/old chart, while the others are chosen from the chart that was visible before
                        var currentViewportManager = _selectedTraceRecordViewModel.ViewportManager;
                        if (currentViewportManager is not null)
                        {
                            // ZoomMode goes back to Free before the visible ranges are assigned,
                            // so the copied ranges stay in place instead of being reset to the
                            // full extents.
                            currentViewportManager.ZoomMode = ZoomMode.Free;
                        }

                        var xAxisViewModel = _selectedTraceRecordViewModel.XAxis;

                        if (oldXAxisViewModels is not null)
                        {
                            // The X range is taken from the previous recording even though the X
                            // axis object belongs to the new one. The shared viewport manager
                            // keeps the X presets of the current chart.
                            xAxisViewModel.VisibleRange = oldXAxisViewModels.VisibleRange;
                        }

                        // Y axes are matched by index. If the new recording has more axes than the
                        // old one, ElementAtOrDefault returns null for the extra axes, and they
                        // keep their own range.
                        for (int i = 0; i < _selectedTraceRecordViewModel.YAxes.Count; i++)
                        {
                            var yAxisViewModel = _selectedTraceRecordViewModel.YAxes[i];
                            var oldyAxisViewModel = oldYAxisViewModels?.ElementAtOrDefault(i);
                            if (oldyAxisViewModel is not null)
                            {
                                yAxisViewModel.VisibleRange =
                                    oldyAxisViewModel.VisibleRange;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>Contents the wrapper_ on collection changed.</summary>
        private void ContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems is not null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    if (oldItem is TraceRecordChannelViewModel item)
                    {
                        // The shared channel list follows each recording's channel collection as
                        // channels are added and removed.
                        AllTraceRecordChannelViewModels.Remove(item);
                    }
                }
            }

            if (e.NewItems is not null)
            {
                foreach (var newItem in e.NewItems)
                {
                    if (newItem is TraceRecordChannelViewModel item)
                    {
                        AllTraceRecordChannelViewModels.Add(item);
                    }
                }
            }
        }

        /// <summary>Performs Suspend-logic of <see cref="ISuspendableViewModel"/> on <see cref="TraceRecordsViewModel"/>.</summary>
        private void Suspend()
        {
            // A copy is taken because CleanupTraceRecord removes items from the live collection
            // during the loop. A null collection means the view model is already suspended, so
            // nothing happens.
            var traceRecordViewModels = TraceRecordViewModels?.ToList();

            if (traceRecordViewModels is null)
            {
                return;
            }

            // Closes opened annotations e.g. The dialog to compute a channel.
            SelectedTraceRecordViewModel = null;

            foreach (var traceResultWrapper in traceRecordViewModels)
            {
                CleanupTraceRecord(traceResultWrapper);
            }

            // lock _traceResultsLock to ensure that there is no chance to access an erased collection
            lock (_traceResultsLock)
            {
                // Setting null raises the change notifications, so the view drops its bindings to
                // the disposed items.
                TraceRecordViewModels = null;
                AllTraceRecordChannelViewModels = null;
            }

            IsSuspended = true;
        }

        private void CleanupTraceRecord(TraceRecordViewModel traceResultViewModel)
        {
            if (traceResultViewModel is null)
            {
                return;
            }

            // Detach ContentViewModel.CollectionChanged-event -> ContentItemsOnCollectionChanged
            traceResultViewModel.ContentViewModels.CollectionChanged -= ContentItemsOnCollectionChanged;
            // Dispose traceResultViewModel and remove it from list
            traceResultViewModel.Removed -= OnRemovedTraceRecordWrapper;
            traceResultViewModel.XAxisChanged -= TraceRecordViewModel_XAxisChanged;

            // lock _traceResultsLock to ensure that there is no chance to access an erased collection
            lock (_traceResultsLock)
            {
                // Remove TraceRecordChannelViewModels collected from multiple TraceRecordViewModels
                foreach (var time in traceResultViewModel.ContentViewModels)
                {
                    // The recording's channels are removed from the shared list before the
                    // recording itself is removed and disposed.
                    AllTraceRecordChannelViewModels.Remove(time);
                }

                TraceRecordViewModels?.Remove(traceResultViewModel);
                traceResultViewModel.Dispose();
            }
        }

        /// <summary>Performs Resume-logic of <see cref="ISuspendableViewModel"/> on <see cref="TraceRecordsViewModel"/>.</summary>
        private void Resume()
        {
            // The new view models are built in plain lists first. The observable collections are
            // then replaced as a whole under the lock, which raises a single reset each.
            var traceRecordViewModels = new List<TraceRecordViewModel>();
            var allTraceRecordChannelViewModels = new List<IsHeaderContentMarker>();

            // By chance the multi trace record could be empty
            var explicitTraceRecords = _multiTraceRecord?.TraceRecords;
            if (explicitTraceRecords?.Any() is true)
            {
                foreach (var traceResult in explicitTraceRecords)
                {
                    InitTraceRecord(traceResult, traceRecordViewModels, allTraceRecordChannelViewModels);
                }
            }

            // create new observable collections or clear the already existing ones and load trace
            lock (_traceResultsLock)
            {
                // The selection is cleared, so the next selection runs the copy and initialisation
                // logic against the new view models.
                SelectedTraceRecordViewModel = null;
                TraceRecordViewModels = new ObservableCollection<TraceRecordViewModel>(traceRecordViewModels);
                AllTraceRecordChannelViewModels = new ObservableCollection<IsHeaderContentMarker>(allTraceRecordChannelViewModels);
            }

            OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            OnPropertyChanged(nameof(TraceRecordViewModels));

            IsSuspended = false;
        }

        /// <summary>Initializes the trace result.</summary>
        /// <param name="traceResult">The trace result.</param>
        /// <param name="traceRecordViewModels">The trace RecordViewModels.</param>
        /// <param name="allTraceRecordChannelViewModels">Collection of all trace record channels.</param>
        private void InitTraceRecord(ITraceRecord traceResult, ICollection<TraceRecordViewModel> traceRecordViewModels,
                                     ICollection<IsHeaderContentMarker> allTraceRecordChannelViewModels)
        {
            if (traceResult is null)
            {
                return;
            }

            // Each recording gets its own view model, and its dependencies are resolved before the
            // handlers are attached.
            var traceResultWrapper = new TraceRecordViewModel(traceResult, ResolveNeeds, _traceRecordSerializer, false);
            ResolveNeeds(traceResultWrapper);
            // The view model is marked as being part of this multi-recording view.
            traceResultWrapper.IsInMultiTraceContext = true;

            traceResultWrapper.Removed += OnRemovedTraceRecordWrapper;
            traceResultWrapper.ContentViewModels.CollectionChanged += ContentItemsOnCollectionChanged;
            traceResultWrapper.XAxisChanged += TraceRecordViewModel_XAxisChanged;

            // lock _traceResultsLock to ensure that there is no chance to access erased or half read collections
            lock (_traceResultsLock)
            {
                // collect all TraceRecordChannelViewModels from TraceRecordViewModels in a list
                foreach (var time in traceResultWrapper.ContentViewModels)
                {
                    // A null target list is skipped. The channels are added even when the
                    // recording list is null, and then the recording itself is not added.
                    allTraceRecordChannelViewModels?.Add(time);
                }

                if (traceRecordViewModels is null)
                {
                    return;
                }

                traceRecordViewModels.Add(traceResultWrapper);
            }
        }

        /// <summary>
        /// Events from each recording's X axis are forwarded unchanged, with the original sender.
        /// </summary>
        private void TraceRecordViewModel_XAxisChanged(object sender, EventArgs e)
        {
            XAxisChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Deletes the trace record.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RemoveTraceRecordViewModelEventArgs"/> instance containing the event data.</param>
        private async void OnRemovedTraceRecordWrapper(object sender, RemoveTraceRecordViewModelEventArgs e)
        {
            // Wait a bit, otherwise markers are not removed correctly
            await Task.Delay(200);

            string title = string.Empty;
            if (e.RemoveTraceMode == RemoveTraceMode.Single)
            {
                title = LocalizedTexts.TraceVisualizationDeleteTraceText;
            }
            else if (e.RemoveTraceMode == RemoveTraceMode.All)
            {
                title = LocalizedTexts.TraceVisualizationDeleteAllTracesText;
            }
            else if (e.RemoveTraceMode == RemoveTraceMode.AllButThis)
            {
                title = LocalizedTexts.TraceVisualizationDeleteAllTracesButThisText;
            }

            Task<int> dialogTask = HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                                       title,
                                       LocalizedTexts.TraceVisualizationDeleteTraceTitle,
                                       Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Question, Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtons.YesNo);

            // 2 is the result used when no dialog service is available. Only a result of 4 deletes
            // anything.
            int dialogResult = 2;
            if (dialogTask is not null)
            {
                dialogResult = await dialogTask;
            }

            if (dialogResult is 4)
            {
                List<TraceRecordViewModel> snapshot;

                lock (_traceResultsLock)
                {
                    // The snapshot is taken under the lock. Deletions go through the manager and
                    // may change the live collection while the loop runs.
                    snapshot = TraceRecordViewModels?.ToList();
                }

                // take current element and delete
                if (e.RemoveTraceMode == RemoveTraceMode.Single)
                {
                    // Single mode deletes the sender only, and only when it is still in the
                    // snapshot. A null snapshot gives a null index, and the comparison with -1 is
                    // then false.
                    if (snapshot?.Count == 0 || sender is not TraceRecordViewModel traceResultWrapper)
                    {
                        return;
                    }

                    int? currentIndex = snapshot?.IndexOf(traceResultWrapper);
                    if (currentIndex > -1)
                    {
                        DeleteTraceRecordWrapper(traceResultWrapper);
                    }
                }
                // take all elements and delete
                else if (e.RemoveTraceMode == RemoveTraceMode.All)
                {
                    foreach (var traceResultWrapper in snapshot?.ToArray() ?? Array.Empty<TraceRecordViewModel>())
                    {
                        DeleteTraceRecordWrapper(traceResultWrapper);
                    }
                }
                // take all elements and delete but skip the current one
                else if (e.RemoveTraceMode == RemoveTraceMode.AllButThis)
                {
                    if (snapshot?.Count == 0 || sender is not TraceRecordViewModel traceResultWrapper)
                    {
                        return;
                    }

                    // All recordings except the sender are deleted.
                    var viewmodels = snapshot?.Where(x => ! Equals(x, traceResultWrapper))?.ToArray();

                    if (viewmodels is null)
                    {
                        return;
                    }

                    foreach (var viewModel in viewmodels)
                    {
                        DeleteTraceRecordWrapper(viewModel);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the trace record wrapper. This will dispose <see cref="TraceRecordViewModels"/> and <see cref="MultiTraceRecordManager"/> containing all trace records of this context.
        /// Be aware that this might have undesired side efects if multiple <see cref="TraceRecordViewModel"/>s of multiple <see cref="TraceRecordsViewModel"/> share a same trace record.
        /// </summary>
        /// <param name="traceResultViewModel">The trace wrapper.</param>
        private void DeleteTraceRecordWrapper(TraceRecordViewModel traceResultViewModel)
        {
            // The recording is removed only through the manager. This view model's collections
            // change later, when the manager leads to RemoveTraceRecord.
            MultiTraceRecordManager?.Invoke()?.RemoveTraceRecord(traceResultViewModel?.TraceRecord);
        }
        #endregion

    }
}
