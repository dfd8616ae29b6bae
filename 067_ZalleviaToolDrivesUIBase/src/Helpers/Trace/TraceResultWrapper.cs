// The trace visualisation page lists a wrapper per trace recording and shows the selected one in its chart; the channel
// and trigger wrappers of this folder are its content items and raise their axis and remove requests to it; the grouping
// control and the multi-select behaviours expand, focus and select it; the over-plot wrapper derives from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using SciChart.Charting.Model.ChartSeries;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// A trace recording as the trace page shows it: a header row with its channels and triggers below, and the chart of
    /// the recording (a series and an axis per channel against the time channel, a line per trigger), built on first
    /// selection. The channels can be moved to the primary or X axis, split off a combined axis and, when computed,
    /// removed; the recording can be renamed and removed.
    /// </summary>
    public class TraceResultWrapper : IsHeaderContentMarker, INotifyPropertyChanged, IDisposable
    {
        private const string XAxisId = "XAxis";

        private readonly ColorPicker _colorPicker = new ColorPicker();
        private bool _isExpanded = true;
        private bool _isFocused;
        private bool _isSelected;
        private bool _isChartInitialised;
        private TraceMode _traceMode;
        private IWizard _renameWizard;
        private string _pageInitialisationMessage;

        public TraceResultWrapper(ITraceResult traceResult, IHostDialogService hostDialogService, ITranslationContainer translationContainer)
        {
            TraceResult = traceResult;
            HostDialogService = hostDialogService;
            TranslationContainer = translationContainer;
            ContentItems = new ObservableCollection<TraceResultContentItemWrapper>();
            AllRenderableSeriesViewModels = new ObservableCollection<IRenderableSeriesViewModel>();
            AxisViewModels = new ObservableCollection<IAxisViewModel>();
            XAxisViewModels = new ObservableCollection<IAxisViewModel>();
            AnnotationViewModels = new ObservableCollection<IAnnotationViewModel>();

            RenameCommand = new RelayCommand(o => Rename());
            RemoveCommand = new RelayCommand(o => Removed?.Invoke(this, new RemoveTraceResultWrapperArgs(RemoveTraceArgs.One)));
            RemoveAllCommand = new RelayCommand(o => Removed?.Invoke(this, new RemoveTraceResultWrapperArgs(RemoveTraceArgs.All)));
            RemoveAllButThisCommand = new RelayCommand(o => Removed?.Invoke(this, new RemoveTraceResultWrapperArgs(RemoveTraceArgs.AllButThis)));

            if (TraceResult != null)
            {
                TraceResult.PropertyChanged += TraceResultOnPropertyChanged;
                TraceResult.ComputedChannelAdded += TraceResultOnComputedChannelAdded;
                TraceResult.ComputedChannelRemoved += TraceResultOnComputedChannelRemoved;
            }

            CreateContentItems();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The user asked to remove this recording (or all, or all others).</summary>
        public event EventHandler<RemoveTraceResultWrapperArgs> Removed;

        /// <summary>A series of the chart was selected or deselected in the chart; the sender is its view model.</summary>
        public event EventHandler SeriesSelectionChanged;

        #region properties

        public ITraceResult TraceResult { get; private set; }

        public IHostDialogService HostDialogService { get; }

        public ITranslationContainer TranslationContainer { get; }

        public IMessenger Messenger { get; set; }

        public string Name => TraceResult?.Name;

        public string DisplayName => TraceResult == null ? string.Empty : $"{TraceResult.Name} ({TraceResult.Date:g})";

        /// <summary>The channels (the time channel first) and the trigger of the recording.</summary>
        public ObservableCollection<TraceResultContentItemWrapper> ContentItems { get; }

        /// <summary>The channel series of the chart.</summary>
        public ObservableCollection<IRenderableSeriesViewModel> AllRenderableSeriesViewModels { get; }

        /// <summary>The Y axes of the chart.</summary>
        public ObservableCollection<IAxisViewModel> AxisViewModels { get; }

        /// <summary>The X axis of the chart.</summary>
        public ObservableCollection<IAxisViewModel> XAxisViewModels { get; }

        /// <summary>The trigger lines of the chart.</summary>
        public ObservableCollection<IAnnotationViewModel> AnnotationViewModels { get; }

        public RelayCommand RenameCommand { get; }

        public RelayCommand RemoveCommand { get; }

        public RelayCommand RemoveAllCommand { get; }

        public RelayCommand RemoveAllButThisCommand { get; }

        public IWizard RenameWizard
        {
            get => _renameWizard;
            private set => Set(ref _renameWizard, value);
        }

        public bool IsHeader => true;

        /// <summary>The group the recording's rows are shown under.</summary>
        public FullComponentPath ComponentPath => new FullComponentPath(0, DisplayName, 0, DisplayName, 0);

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                Set(ref _isExpanded, value);
                foreach (var item in ContentItems)
                {
                    item.IsExpanded = value;
                }
            }
        }

        public bool IsFocused { get => _isFocused; set => Set(ref _isFocused, value); }

        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }

        public bool IsChartInitialised => _isChartInitialised;

        /// <summary>Shown on the page while the chart of the recording is being built.</summary>
        public string PageInitialisationMessage { get => _pageInitialisationMessage; private set => Set(ref _pageInitialisationMessage, value); }

        /// <summary>Default: the recording alone; over-plot: laid over the other recordings.</summary>
        public TraceMode TraceMode { get => _traceMode; set => Set(ref _traceMode, value); }

        public IEnumerable<TraceChannelResultWrapper> ChannelWrappers => ContentItems.OfType<TraceChannelResultWrapper>();

        #endregion

        #region chart

        /// <summary>
        /// Builds the chart of the recording: the X axis of the time channel (or of the channel chosen as X axis), a Y axis
        /// per channel (channels of one axis group share the group's first axis) and a series per channel, a line per
        /// trigger.
        /// </summary>
        public void InitChartData()
        {
            PageInitialisationMessage = Translation.ParameterisationSummaryPageViewModelLoadingText;
            ClearChart();
            if (TraceResult != null)
            {
                var xChannel = ChannelWrappers.FirstOrDefault(x => x.IsXAxis);
                var xAxis = xChannel?.GetNewAxis(XAxisId);
                if (xAxis != null)
                {
                    XAxisViewModels.Add(xAxis);
                }

                if (!ChannelWrappers.Any(x => x.IsPrimaryAxis && !x.IsXAxis))
                {
                    var primary = ChannelWrappers.FirstOrDefault(x => !x.IsXAxis);
                    if (primary != null)
                    {
                        primary.IsPrimaryAxis = true;
                    }
                }

                var groupAxes = new Dictionary<uint, IAxisViewModel>();
                foreach (var channel in ChannelWrappers.Where(x => !x.IsXAxis))
                {
                    IAxisViewModel axis;
                    if (channel.AxisGroupId.HasValue && groupAxes.TryGetValue(channel.AxisGroupId.Value, out var groupAxis))
                    {
                        axis = groupAxis;
                        channel.IsCombined = true;
                    }
                    else
                    {
                        axis = channel.GetNewAxis(XAxisId);
                        if (axis == null)
                        {
                            continue;
                        }

                        axis.AxisTitle = channel.DisplayName;
                        AxisViewModels.Add(axis);
                        if (channel.AxisGroupId.HasValue)
                        {
                            groupAxes[channel.AxisGroupId.Value] = axis;
                        }
                    }

                    var series = channel.GetNewLineSeries(TraceResult, XAxisId, axis.Id);
                    if (series != null)
                    {
                        series.IsVisible = channel.IsVisible;
                        series.PropertyChanged += SeriesOnPropertyChanged;
                        AllRenderableSeriesViewModels.Add(series);
                    }
                }

                foreach (var trigger in ContentItems.OfType<ITraceTriggerResultWrapper>())
                {
                    AnnotationViewModels.Add(new TriggerLineAnnotationViewModel
                    {
                        TraceTriggerResultWrapper = trigger,
                        X1 = TriggerTime,
                        XAxisId = XAxisId,
                        Stroke = _colorPicker.TriggerColor,
                        StrokeThickness = 2,
                        ShowLabel = true,
                        LabelValue = trigger.DisplayName
                    });
                }
            }

            _isChartInitialised = true;
            OnPropertyChanged(nameof(IsChartInitialised));
            PageInitialisationMessage = null;
        }

        /// <summary>
        /// The time at which the trigger fired: the time channel's value at the first sample after the pre-trigger samples.
        /// </summary>
        private double TriggerTime
        {
            get
            {
                var index = Math.Max(0, TraceResult?.PreTriggerSamplesActive ?? 0);
                var value = TraceResult?.TimeChannel?.Values?.ElementAtOrDefault(index);
                return value == null ? 0 : value.GetAs<double>();
            }
        }

        /// <summary>
        /// Draws the major grid lines of the anchor channel's axis only (or of the primary axis when no channel is chosen).
        /// </summary>
        public void UpdateGrid(TraceChannelResultWrapper anchor)
        {
            var gridChannel = anchor ?? ChannelWrappers.FirstOrDefault(x => x.IsPrimaryAxis);
            foreach (var channel in ChannelWrappers.Where(x => !x.IsXAxis))
            {
                if (channel.AxisViewModel is NumericAxisViewModel axis)
                {
                    axis.DrawMajorGridLines = ReferenceEquals(channel, gridChannel);
                    axis.DrawMajorBands = ReferenceEquals(channel, gridChannel);
                }
            }
        }

        /// <summary>
        /// Makes the channel commands re-query whether they can run.
        /// </summary>
        public void InvalidateCommands()
        {
            RenameCommand.InvalidateCanExecute();
        }

        private void ClearChart()
        {
            foreach (var series in AllRenderableSeriesViewModels)
            {
                series.PropertyChanged -= SeriesOnPropertyChanged;
            }

            AllRenderableSeriesViewModels.Clear();
            AxisViewModels.Clear();
            XAxisViewModels.Clear();
            AnnotationViewModels.Clear();
            _isChartInitialised = false;
        }

        private void SeriesOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IRenderableSeriesViewModel.IsSelected))
            {
                SeriesSelectionChanged?.Invoke(sender, EventArgs.Empty);
            }
        }

        /// <summary>A changed axis arrangement needs the chart built again (if it was built).</summary>
        private void RebuildChart()
        {
            if (_isChartInitialised)
            {
                InitChartData();
            }
        }

        #endregion

        #region content items

        private void CreateContentItems()
        {
            if (TraceResult == null)
            {
                return;
            }

            if (TraceResult.TimeChannel != null)
            {
                AddChannel(TraceResult.TimeChannel, _colorPicker.DefaultColor).IsXAxis = true;
            }

            foreach (var channel in (TraceResult.AllChannels ?? TraceResult.Channels ?? new List<ITraceChannelResult>()).Where(x => x != null && !ReferenceEquals(x, TraceResult.TimeChannel)))
            {
                AddChannel(channel, _colorPicker.Next());
            }

            switch (TraceResult.TraceTriggerResult)
            {
                case LogicBase.TraceRecord.TraceDataTriggerResult dataTrigger:
                    ContentItems.Add(new TraceDataTriggerResultWrapper(TranslationContainer, dataTrigger, this, _colorPicker.TriggerColor));
                    break;
                case LogicBase.TraceRecord.TraceDiagnosisTriggerResult diagnosisTrigger:
                    ContentItems.Add(new TraceDiagnosisTriggerResultWrapper(TranslationContainer, diagnosisTrigger, this, _colorPicker.TriggerColor));
                    break;
            }
        }

        private TraceChannelResultWrapper AddChannel(ITraceChannelResult channel, Color color)
        {
            var wrapper = new TraceChannelResultWrapper(Messenger, channel, this, color, TranslationContainer);
            wrapper.SetAsPrimaryAxis += ChannelOnSetAsPrimaryAxis;
            wrapper.SetAsXAxis += ChannelOnSetAsXAxis;
            wrapper.SplitAxisGroup += ChannelOnSplitAxisGroup;
            wrapper.Remove += ChannelOnRemove;
            ContentItems.Add(wrapper);
            return wrapper;
        }

        private void RemoveChannelWrapper(TraceChannelResultWrapper wrapper)
        {
            wrapper.SetAsPrimaryAxis -= ChannelOnSetAsPrimaryAxis;
            wrapper.SetAsXAxis -= ChannelOnSetAsXAxis;
            wrapper.SplitAxisGroup -= ChannelOnSplitAxisGroup;
            wrapper.Remove -= ChannelOnRemove;
            ContentItems.Remove(wrapper);
            wrapper.Dispose();
        }

        private void ChannelOnSetAsPrimaryAxis(object sender, EventArgs e)
        {
            foreach (var channel in ChannelWrappers)
            {
                channel.IsPrimaryAxis = ReferenceEquals(channel, sender);
            }

            RebuildChart();
        }

        private void ChannelOnSetAsXAxis(object sender, EventArgs e)
        {
            foreach (var channel in ChannelWrappers)
            {
                channel.IsXAxis = ReferenceEquals(channel, sender);
                if (channel.IsXAxis)
                {
                    channel.IsPrimaryAxis = false;
                }
            }

            RebuildChart();
        }

        private void ChannelOnSplitAxisGroup(object sender, EventArgs e)
        {
            if (sender is TraceChannelResultWrapper channel)
            {
                channel.AxisGroupId = null;
                channel.IsCombined = false;
            }

            RebuildChart();
        }

        private void ChannelOnRemove(object sender, ObjectEventArgs<TraceChannelResultWrapper> e)
        {
            if (e?.Object?.TraceChannelResult is IComputedTraceChannelResult computed)
            {
                TraceResult?.RemoveComputedChannel(computed);
            }
        }

        private void TraceResultOnComputedChannelAdded(object sender, ObjectEventArgs<IComputedTraceChannelResult> e)
        {
            if (e?.Object != null && ChannelWrappers.All(x => !ReferenceEquals(x.TraceChannelResult, e.Object)))
            {
                AddChannel(e.Object, _colorPicker.Next());
                RebuildChart();
            }
        }

        private void TraceResultOnComputedChannelRemoved(object sender, ObjectEventArgs<IComputedTraceChannelResult> e)
        {
            var wrapper = ChannelWrappers.FirstOrDefault(x => ReferenceEquals(x.TraceChannelResult, e?.Object));
            if (wrapper != null)
            {
                RemoveChannelWrapper(wrapper);
                RebuildChart();
            }
        }

        private void TraceResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITraceResult.Name) || e.PropertyName == nameof(ITraceResult.Date) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(ComponentPath));
            }
        }

        #endregion

        /// <summary>
        /// Opens the wizard that renames the recording.
        /// </summary>
        private void Rename()
        {
            if (TraceResult == null)
            {
                return;
            }

            RenameWizard = null;
            RenameWizard = new ChangeNameWizard(name =>
            {
                TraceResult.Name = name;
            }, TraceResult.Name, Translation.TraceRenameTraceRecordHeaderText, Translation.TraceResultRenameText);
            RenameWizard.ShowWizard = true;
        }

        public virtual void Dispose()
        {
            ClearChart();
            if (TraceResult != null)
            {
                TraceResult.PropertyChanged -= TraceResultOnPropertyChanged;
                TraceResult.ComputedChannelAdded -= TraceResultOnComputedChannelAdded;
                TraceResult.ComputedChannelRemoved -= TraceResultOnComputedChannelRemoved;
            }

            // The items stay in ContentItems: the page takes them out of its channel list after disposing the wrapper.
            foreach (var wrapper in ChannelWrappers.ToList())
            {
                wrapper.SetAsPrimaryAxis -= ChannelOnSetAsPrimaryAxis;
                wrapper.SetAsXAxis -= ChannelOnSetAsXAxis;
                wrapper.SplitAxisGroup -= ChannelOnSplitAxisGroup;
                wrapper.Remove -= ChannelOnRemove;
            }

            foreach (var item in ContentItems.ToList())
            {
                item.Dispose();
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
