/*
 * Holds the chart-facing state of one trace recording and builds its chart from the recording's
 * channel and trigger view models. InitChartData marks the view model busy, suspends chart updates
 * and calls LoadChart, which creates one axis, one series and one axis modifier per channel, plus
 * one annotation per trigger. It then publishes the new collections through the bindable
 * properties. Series objects are cached in _allRenderableSeriesViewModels, so LoadChart does
 * nothing while the cache is filled. RefreshChart empties the cache first to force a rebuild.
 * Tooltip, measurement and viewport-edit flags raise change notifications for the derived
 * properties that depend on them, so the bound chart stays consistent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using Zallevia.ProductDefinition.Interfaces;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
/// <summary>
/// Contains data regarding the trace record from the backend.
/// </summary>
public partial class TraceRecordViewModel : ViewModelBase, IsHeaderMarker, IsHeaderContentMarker, IComparable,
    INeedHostDialogService, INeedMessenger, INeedTraceRecordManager
{
    public ObservableCollection<IAxisViewModel> YAxes
    {
        get => _yAxes;
        set
        {
            _yAxes = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Setting this also notifies both tooltip properties, because each of them reads this flag to
    /// choose between the fallback tooltip and the normal tooltip.
    /// </summary>
    public bool IsXUnsorted
    {
        get => _isXUnsorted;
        set
        {
            _isXUnsorted = value;
            OnPropertyChanged();

            OnPropertyChanged(nameof(IsFallbackTooltipActive));
            OnPropertyChanged(nameof(IsNormalTooltipActive));
        }
    }

    public ObservableCollection<IChartModifier> ChartModifiers
    {
        get => _chartModifiers;
        set
        {
            _chartModifiers = value;
            OnPropertyChanged();
        }
    }

    public string XAxisId => XAxis?.Id ?? XAxis?.Id!;
    /// <summary>
    /// Resolves to the first y axis flagged as primary. It is an empty string when there are no y
    /// axes or none is primary, so bindings never receive null.
    /// </summary>
    public string YAxisId => YAxes?.FirstOrDefault(x => x.IsPrimaryAxis)?.Id ?? string.Empty;
    public string SelectedXUnit { get; set; }

    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            _isBusy = value;
            OnPropertyChanged();
        }
    }

    public ObservableCollection<IAnnotationViewModel> AnnotationViewModels
    {
        get => _annotationViewModels;
        set
        {
            _annotationViewModels = value;
            OnPropertyChanged();
        }
    }

    public ZalleviaViewPortManager? ViewportManager
    {
        get => _viewportManager;
        set
        {
            _viewportManager = value;
            OnPropertyChanged();
        }
    }

    public IZoomHistoryManager ZoomHistoryManager
    {
        get => _zoomHistoryManager;
        set
        {
            _zoomHistoryManager = value;
            OnPropertyChanged();
        }
    }

    public bool ShowGrid
    {
        get => _showGrid;
        set
        {
            _showGrid = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Toggling the tooltip notifies both derived tooltip properties, because their values include
    /// this flag.
    /// </summary>
    public bool ShowTooltip
    {
        get => _showTooltip;
        set
        {
            _showTooltip = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsFallbackTooltipActive));
            OnPropertyChanged(nameof(IsNormalTooltipActive));
        }
    }

    /// <summary>
    /// At most one of the two tooltip modes is true at a time. Both are false while the tooltip is
    /// off or a measurement is active. For example, ShowTooltip true, IsXUnsorted true and no
    /// measurement gives the fallback tooltip only.
    /// </summary>
    public bool IsFallbackTooltipActive => ShowTooltip && IsXUnsorted && !IsMeasurementActive;
    public bool IsNormalTooltipActive => ShowTooltip && !IsXUnsorted && !IsMeasurementActive;

    public bool IsMeasurementActive
    {
        get => _isMeasurementActive;
        set
        {
            _isMeasurementActive = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsFallbackTooltipActive));
            OnPropertyChanged(nameof(IsNormalTooltipActive));
        }
    }

    public bool IsOnlyXMeasurementActive
    {
        get => _isOnlyXMeasurementActive;
        set
        {
            _isOnlyXMeasurementActive = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsFallbackTooltipActive));
            OnPropertyChanged(nameof(IsNormalTooltipActive));
        }
    }

    public bool IsLegendVisible
    {
        get => _isLegendVisible;
        set
        {
            // The guard skips the notification when the value does not change.
            if (_isLegendVisible == value) return;

            _isLegendVisible = value;
            OnPropertyChanged();
        }
    }

    public bool IsExportingData
    {
        get => _isExportingData;
        set
        {
            _isExportingData = value;
            OnPropertyChanged();
        }
    }

    public TraceMode TraceMode
    {
        get => _traceMode;
        // The setter refreshes the time axis labels for the new mode instead of raising a property
        // change.
        set
        {
            _traceMode = value;
            UpdateTimeAxisLabels();
        }
    }

    /// <summary>
    /// The chart counts as initialised as soon as at least one displayed series exists, so an empty
    /// RenderableSeriesViewModels collection means false.
    /// </summary>
    public bool IsChartInitialised => RenderableSeriesViewModels.Any();

    public ITraceRecord? TraceRecord
    {
        get => _traceRecord;
        private set
        {
            _traceRecord = value;
            OnPropertyChanged();
        }
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            OnPropertyChanged();
        }
    }

    public bool IsFocused
    {
        get => _isFocused;
        set
        {
            _isFocused = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Channels other than the X axis are checked whether or not they are selected, and non-channel
    /// items are checked only when selected. The result is true when every checked item is visible,
    /// including when nothing is checked.
    /// </summary>
    public bool AllSelectedVisible
    {
        get
        {
            var allSelectedVisible = true;

            foreach (var item in ContentViewModels)
            {
                // For a channel the null-coalescing expression yields IsXAxis, so only the X axis
                // channel is skipped. For any other item, the as-cast is null and the expression
                // falls back to !IsSelected.
                if ((item as TraceRecordChannelViewModel)?.IsXAxis ?? !item.IsSelected)
                    continue;

                allSelectedVisible = allSelectedVisible && item.IsVisible;
            }

            return allSelectedVisible;
        }
    }

    /// <summary>
    /// Any selected item that is not a channel, or that is the primary or X axis, gives false
    /// immediately. Otherwise the result is true only if every selected channel is computed, and it
    /// is also true when nothing is selected.
    /// </summary>
    public bool AreOnlyComputedChannelsSelected
    {
        get
        {
            var onlyComputedChannelsSelected = true;

            foreach (var item in ContentViewModels)
            {
                var channelViewModel = item as TraceRecordChannelViewModel;

                if (!item.IsSelected) continue;

                if (channelViewModel == null || channelViewModel.IsPrimaryAxis || channelViewModel.IsXAxis)
                    return false;

                onlyComputedChannelsSelected = onlyComputedChannelsSelected && channelViewModel.IsComputedChannel;
            }

            return onlyComputedChannelsSelected;
        }
    }

    public string? PageInitialisationMessage { get; set; }

    public Thickness RenamePopupPosition
    {
        get => _renamePopupPosition;
        set
        {
            _renamePopupPosition = value;
            OnPropertyChanged();
        }
    }

    public ChangeNameWizard? RenameCombinedAxesPopupWizard
    {
        get => _renameCombinedAxesPopupWizard;
        set
        {
            _renameCombinedAxesPopupWizard = value;
            OnPropertyChanged();
        }
    }

    public ComputedTraceRecordChannelWizard? ComputedTraceRecordChannelWizard
    {
        get => _computedTraceRecordChannelWizard;
        set
        {
            _computedTraceRecordChannelWizard = value;
            OnPropertyChanged();
        }
    }

    public ChangeNameWizard RenameTraceRecordPopupWizard
    {
        get => _renameTraceRecordPopupWizard;
        set
        {
            _renameTraceRecordPopupWizard = value;
            OnPropertyChanged();
        }
    }

    public Func<IToolHostDialogService> HostDialogService { get; set; }
    public Func<ITraceRecordManager> TraceRecordManager { get; set; }

    /// <summary>
    /// The guard stops repeated assignments from re-toggling the modifiers and re-querying the
    /// commands.
    /// </summary>
    public bool CopyAndBlockViewPortEdit
    {
        get => _copyAndBlockViewPortEdit;
        set
        {
            if (value == _copyAndBlockViewPortEdit) return;

            _copyAndBlockViewPortEdit = value;
            // Blocking viewport edits disables every axis drag modifier, and unblocking re-enables
            // them. Modifiers created later read the same flag in LoadChart.
            ChartModifiers?
                .OfType<AxisDragModifierBase>()
                .ToList()
                .ForEach(serie => serie.IsEnabled = !value);

            OnPropertyChanged();

            // The zoom and undo/redo commands are re-evaluated so their enabled state follows the
            // new flag.
            ZoomToExtentsCommand?.InvalidateCanExecuteAsync();
            ZoomToYExtentsCommand?.InvalidateCanExecuteAsync();
            UndoCommand?.InvalidateCanExecuteAsync();
            RedoCommand?.InvalidateCanExecuteAsync();
        }
    }

    public bool HistoryChangesAppliedFromOtherSource
    {
        get => _historyChangesAppliedFromOtherSource;
        set
        {
            if (value == _historyChangesAppliedFromOtherSource) return;

            _historyChangesAppliedFromOtherSource = value;
            OnPropertyChanged();

            // Only the zoom commands are re-evaluated here, because their availability depends on
            // this flag.
            ZoomToExtentsCommand?.InvalidateCanExecuteAsync();
            ZoomToYExtentsCommand?.InvalidateCanExecuteAsync();
        }
    }

    /// <summary>
    /// Disables zooming and panning on the time axis
    /// </summary>
    public bool TimeContextDisabled
    {
        get => _timeContextDisabled;
        set
        {
            if (_timeContextDisabled == value) return;

            _timeContextDisabled = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Marks if the traceRecording was added using a custom view (e.g. multi view).
    /// Used to lock down play button functionality when part of a custom view.
    /// </summary>
    public bool IsInMultiTraceContext
    {
        get => _isInMultiTraceContext;
        internal set
        {
            if (_isInMultiTraceContext == value) return;

            _isInMultiTraceContext = value;
            OnPropertyChanged();
            // CanCreateCustomView is derived from this flag, so it is notified too.
            OnPropertyChanged(nameof(CanCreateCustomView));
        }
    }

    public bool CanCreateCustomView => !IsInMultiTraceContext;

    /// <summary>
    /// Resolution order is the custom-view override first, then the trace record manager's list,
    /// then an empty list. With an empty list IsChartTypeMenuVisible is false.
    /// </summary>
    public IEnumerable<GraphType> SupportedGraphTypes => 
        _traceSupportedGraphTypes // used in edit mode
        ?? this.TraceRecordManager?.Invoke()?.SupportedGraphTypes // used after trigger, when trace record exists
        ?? new List<GraphType>();

    /// <summary>
    /// Overrides the TraceRecord dependant list of <see cref="ITraceRecord.SupportedGraphTypes"/>.
    /// </summary>
    internal void SetSupportedGraphTypesCustomView(IEnumerable<GraphType> supportedGraphTypes)
    {
        // Both properties that read the override are notified, because the menu visibility depends
        // on the count of supported types.
        _traceSupportedGraphTypes = supportedGraphTypes;
        OnPropertyChanged(nameof(SupportedGraphTypes));
        OnPropertyChanged(nameof(IsChartTypeMenuVisible));
    }

    /// <summary>
    /// The chart type menu appears only when there is a real choice, i.e. two or more graph types.
    /// </summary>
    public bool IsChartTypeMenuVisible => SupportedGraphTypes.Count() > 1;

    public void RefreshChart(GraphType graphType = GraphType.XyPlot)
    {
        // Clearing and nulling the series cache is required, because LoadChart returns early while
        // the cache still holds series.
        _allRenderableSeriesViewModels?.Clear();
        _allRenderableSeriesViewModels = null;

        // The returned task is not awaited, so the time-context call below runs before the chart
        // has finished loading.
        _ = InitChartData(graphType);

        // Box plots switch the time context off and the other graph types switch it back on.
        ApplyTimeContextDisabled(graphType == GraphType.BoxPlot);
    }

    /// <summary>
    /// Initializes the Chart with all Data
    /// </summary>
    public async Task InitChartData(GraphType graphType = GraphType.XyPlot)
    {
        try
        {
            IsBusy = true;
            // Chart updates stay suspended until this scope is disposed, which happens after
            // LoadChart completes. The surface then redraws once instead of once per added series.
            using var suspend = TraceChartControl.ChartSurface.SuspendUpdates();
            await LoadChart(graphType);
        }
        finally
        {
            // The finally block clears the busy flag even when loading throws.
            IsBusy = false;
        }
    }

    private async Task LoadChart(GraphType graphType)
    {
        // set chart type to boxPlot if box graph type is chosen
        IsBoxPlotMode = graphType == GraphType.BoxPlot;

        // A missing record, or an already filled cache, ends the load without touching the current
        // chart collections.
        if (TraceRecord is null || (_allRenderableSeriesViewModels is not null && _allRenderableSeriesViewModels.Any()))
            return;

        // Yielding lets the caller resume first, so the busy state set in InitChartData can take
        // effect before the heavy work starts.
        await Task.Yield();
        _allRenderableSeriesViewModels = new List<IRenderableSeriesViewModel>();

        var observableCollection = new ObservableCollection<IRenderableSeriesViewModel>();
        var yAxes = new ObservableCollection<IAxisViewModel>();
        var chartModifiers = new ObservableCollection<IChartModifier>();

        // TraceRecordChannel for axis visualization
        var allChannels = ContentViewModels.Where(x => x is TraceRecordChannelViewModel).Cast<TraceRecordChannelViewModel>().ToList();

        // A fresh id ties the new X axis, every series, modifier and trigger annotation of this
        // load together.
        var xAxisId = Guid.NewGuid().ToString();

        // get, to own chart associated xAxis, in a record present time channel;
        var traceRecordChannelViewModelForXAxis = ContentViewModels.OfType<TraceRecordChannelViewModel>()
            .FirstOrDefault(x => x.IsXAxis);


        // Without an X axis channel nothing can be plotted. The cache is still null at this point,
        // so the next load attempt tries again.
        if (traceRecordChannelViewModelForXAxis == null)
        {
            Messenger?.Logger?.Error($"Could not find time channel in trace recording '{DisplayName}'");
            return;
        }
        
        foreach (var item in allChannels)
        {
            // The first non-X channel seen while no channel is primary becomes the primary axis.
            // Later channels see that flag through Any and are left unchanged.
            if (!item.IsXAxis && !allChannels.Any(x => x.IsPrimaryAxis))
                item.IsPrimaryAxis = true;

            // Axis view models are created on the UI thread, either directly when already on it or
            // through a synchronous Invoke.
            var axisViewModel = ApplicationDispatcher.Current?.CheckAccess() == true
                ? item.GetNewAxis(xAxisId)
                : ApplicationDispatcher.Current?.Invoke(() => item.GetNewAxis(xAxisId));

            if (item.IsXAxis)
                XAxis = axisViewModel;
            else
                yAxes.Add(axisViewModel);

            var renderableSeriesViewModel =
                GetRenderableSeriesViewModel(graphType, item, xAxisId, axisViewModel, traceRecordChannelViewModelForXAxis);

            // The X axis channel's series is kept only in the cache and is not added to the
            // displayed collection. The displayed series are added to the cache after the loop, so
            // the cache ends up holding all of them.
            if (!item.IsXAxis)
                observableCollection.Add(renderableSeriesViewModel);
            else
                _allRenderableSeriesViewModels.Add(renderableSeriesViewModel);


            if (ApplicationDispatcher.Current?.CheckAccess() == true)
                chartModifiers.Add(item.GetNewAxisModifier(xAxisId, axisViewModel?.Id, !CopyAndBlockViewPortEdit));
            else
                chartModifiers.Add(ApplicationDispatcher.Current?.Invoke(() =>
                    item.GetNewAxisModifier(xAxisId, axisViewModel?.Id, !CopyAndBlockViewPortEdit)));
        }

        IEnumerable<TraceRecordTriggerViewModel> triggerViewModels = ContentViewModels
            .OfType<TraceRecordTriggerViewModel>().ToList();

        var annotationViewModels = new ObservableCollection<IAnnotationViewModel>();

        foreach (var triggerViewModel in triggerViewModels)
        {
            // Triggers are enabled only when the X axis channel is a time channel. Each trigger
            // annotation is anchored to the shared X axis and the primary y axis.
            triggerViewModel.IsEnabled = traceRecordChannelViewModelForXAxis.IsTimeChannel;
            var newViewModel = triggerViewModel.GetNewViewModel(xAxisId, yAxes.FirstOrDefault(x => x.IsPrimaryAxis)?.Id);
            annotationViewModels.Add(newViewModel);
        }

        // Axis groups are restored by reference, so yAxes and chartModifiers may be changed or
        // replaced before they are published.
        VisualizationHelper.RestoreAxisGroups(ContentViewModels.Where(x => x is TraceRecordChannelViewModel).Cast<TraceRecordChannelViewModel>(),
            AxisGroups, ColorPicker, ref yAxes, ref chartModifiers);

        YAxes = yAxes;

        // if no series are displayed, remove X-Axis to avoid an empty surface cause this is the condition to clear title, grid lines, etc
        if (!YAxes.Any()) XAxis = null;

        ChartModifiers = chartModifiers;
        RenderableSeriesViewModels = observableCollection;
        _allRenderableSeriesViewModels.AddRange(RenderableSeriesViewModels);

        AnnotationViewModels = annotationViewModels;
        // Unsubscribing before subscribing keeps a single zoom handler when the chart is loaded
        // more than once.
        UnsubscribeForZoomEvent();
        SubscribeForZoomEvent();
        SyncAxisVisibilityWithSeries(allChannels);

        // These ids and the unit are computed properties without their own setters that notify, so
        // they are refreshed explicitly after the axes change.
        OnPropertyChanged(nameof(XAxisId));
        OnPropertyChanged(nameof(YAxisId));
        OnPropertyChanged(nameof(SelectedXUnit));
    }

    /// <summary>
    /// Gets a <see cref="IRenderableSeriesViewModel"/> by the selected from <see cref="GraphType"/> enum
    /// </summary>
    /// <param name="graphType">Graph type selected from the UI</param>
    /// <param name="channelViewModel"><see cref="IRenderableSeriesViewModel"/>s are built based on a channel</param>
    /// <param name="xAxisId">the id of the x axis on which the serie is displayed</param>
    /// <param name="axisViewModel">the axis of the channel</param>
    /// <param name="xAxisTraceRecordChannelViewModel">The channel that represents the time axis</param>
    /// <returns><see cref="IRenderableSeriesViewModel"/></returns>
    private IRenderableSeriesViewModel? GetRenderableSeriesViewModel(
        GraphType graphType,
        TraceRecordChannelViewModel channelViewModel,
        string xAxisId, 
        IAxisViewModel? axisViewModel, 
        TraceRecordChannelViewModel xAxisTraceRecordChannelViewModel)
    {
        // The result stays null when the graph type matches no case. It is also null when a box
        // plot is requested for a time channel on the UI thread.
        IRenderableSeriesViewModel? renderableSeriesViewModel = null;

        // Series are built on the UI thread, either directly or by marshalling through Invoke. The
        // two branches otherwise call the same factory per graph type.
        if (ApplicationDispatcher.Current?.CheckAccess() == true)
        {
            switch (graphType)
            {
                case GraphType.XyPlot:
                    renderableSeriesViewModel =
                        channelViewModel.GetNewLineSeries(TraceRecord!, xAxisId, axisViewModel?.Id, xAxisTraceRecordChannelViewModel);
                    break;
                case GraphType.BoxPlot:
                    if (channelViewModel.IsTimeChannel) break;
                    renderableSeriesViewModel = channelViewModel.GetNewBoxSeries(channelViewModel.TraceRecordChannel, xAxisId, axisViewModel?.Id);
                    break;
                case GraphType.Histogram:
                    renderableSeriesViewModel =
                        channelViewModel.GetNewHistogramSeries(TraceRecord!, xAxisId, axisViewModel?.Id, xAxisTraceRecordChannelViewModel);
                    break;
            }
        }
        else
        {
            switch (graphType)
            {
                case GraphType.XyPlot:
                    renderableSeriesViewModel = ApplicationDispatcher.Current?.Invoke(() =>
                        channelViewModel.GetNewLineSeries(TraceRecord!, xAxisId, axisViewModel?.Id, xAxisTraceRecordChannelViewModel));
                    break;
                case GraphType.BoxPlot:
                    renderableSeriesViewModel = ApplicationDispatcher.Current?.Invoke(() =>
                        channelViewModel.GetNewBoxSeries(channelViewModel.TraceRecordChannel, xAxisId, axisViewModel?.Id));
                    break;
                case GraphType.Histogram:
                    renderableSeriesViewModel = ApplicationDispatcher.Current?.Invoke(() =>
                        channelViewModel.GetNewHistogramSeries(TraceRecord!, xAxisId, axisViewModel?.Id, xAxisTraceRecordChannelViewModel));
                    break;
            }
        }
        
        return renderableSeriesViewModel;
    }

    public void UpdateChartGrid(TraceRecordChannelViewModel? traceRecordChannelViewModel)
    {
        // Every y axis first loses its bands and grid lines, so at most one axis shows a grid
        // afterwards.
        foreach (var traceRecordChannel in ContentViewModels.OfType<TraceRecordChannelViewModel>())
        {
            if (traceRecordChannel.IsXAxis || traceRecordChannel.AxisViewModel == null)
                continue;

            traceRecordChannel.AxisViewModel.DrawMajorBands = false;
            traceRecordChannel.AxisViewModel.DrawMajorGridLines = false;
            traceRecordChannel.AxisViewModel.DrawMinorGridLines = false;
        }

        // A visible, non-X channel gets the grid when ShowGrid is on. Otherwise the primary y axis
        // gets it, and nothing is drawn when there is no primary axis. Minor grid lines stay off
        // in every case.
        if (traceRecordChannelViewModel != null && !traceRecordChannelViewModel.IsXAxis && traceRecordChannelViewModel.IsVisible)
        {
            traceRecordChannelViewModel.AxisViewModel.DrawMajorBands = ShowGrid;
            traceRecordChannelViewModel.AxisViewModel.DrawMajorGridLines = ShowGrid;
            traceRecordChannelViewModel.AxisViewModel.DrawMinorGridLines = false;
        }
        else
        {
            var firstChannel = YAxes?.FirstOrDefault(x => x.IsPrimaryAxis);

            if (firstChannel is null) return;

            firstChannel.DrawMajorBands = ShowGrid;
            firstChannel.DrawMajorGridLines = ShowGrid;
            firstChannel.DrawMinorGridLines = false;
        }
    }

    /// <summary>
    /// A measurement asked to be removed: it leaves the chart.
    /// </summary>
    private void MeasureAnnotationOnRemoveAnnotation(object sender, EventArgs e)
    {
        if (sender is not IMeasureAnnotationViewModel annotation)
        {
            return;
        }

        // The handler unsubscribes itself before removal, so a removed annotation keeps no
        // reference back to this view model.
        annotation.RemoveAnnotation -= MeasureAnnotationOnRemoveAnnotation;
        AnnotationViewModels.Remove(annotation);
    }

    public void AddMeasureAnnotation(IMeasureAnnotationViewModel? annotation)
    {
        // Null and duplicate annotations are ignored. Annotation types other than the two measure
        // kinds below are not added.
        if (annotation is null || AnnotationViewModels.Contains((IAnnotationViewModel)annotation)) return;

        if (annotation is MeasureXAnnotationViewModel measureXAnnotationVm)
        {
            // An X-only measurement needs only the X unit.
            measureXAnnotationVm.Unit = SelectedXUnit;
            measureXAnnotationVm.RemoveAnnotation += MeasureAnnotationOnRemoveAnnotation;
            AnnotationViewModels.Add(measureXAnnotationVm);
            return;
        }

        if (annotation is MeasureXyAnnotationViewModel measureXyAnnotationVm)
        {
            // find the series on the annotation's y axis and pass its units to the measure annotation vm.
            var lineRenderableSeriesViewModel = RenderableSeriesViewModels
                .FirstOrDefault(x => x.YAxisId == measureXyAnnotationVm.YAxis?.Id) as LineRenderableSeriesViewModel;

            if (lineRenderableSeriesViewModel != null)
            {
                measureXyAnnotationVm.Unit = SelectedXUnit;
                measureXyAnnotationVm.YUnit = (lineRenderableSeriesViewModel.Tag as TraceRecordChannelViewModel)?.Unit;
            }
            
            measureXyAnnotationVm.RemoveAnnotation += MeasureAnnotationOnRemoveAnnotation;
            AnnotationViewModels.Add(measureXyAnnotationVm);
        }
    }

}
