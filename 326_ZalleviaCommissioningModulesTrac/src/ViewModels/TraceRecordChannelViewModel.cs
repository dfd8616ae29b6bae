/*
 * Wraps one trace record channel for a chart view. It exposes the channel's flags, name, unit and
 * color to bindings and relays the channel's own PropertyChanged notifications. It also builds the
 * SciChart series, axis, label and tick providers, and axis drag modifier for that channel. The
 * constructor subscribes to the channel, creates the commands, and then copies the channel values
 * into DataPoints keyed by their position; OrderedDataPoints starts as the same sequence and is
 * later reordered to follow the X-axis channel. The series builders turn those values into doubles
 * and keep the last built series and axis, so color and selection changes can be pushed into them
 * later. Most commands only raise events for the parent to act on, and DisposeManaged detaches the
 * channel while keeping it aside for ReInitialize.
 */
#region

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.LabelProviders;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.TickProviders;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Charting.Visuals.PointMarkers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GongSolutions.Wpf.DragDrop.Utilities;
using SciChart.Core.Extensions;
using Color = System.Windows.Media.Color;

#endregion

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// Messenger comes from INeedMessenger and is set from outside; in this class it is only used
    /// for logging failures, and every logging call goes through null-conditional access on both
    /// the messenger and its logger.
    /// </summary>
    public sealed class TraceRecordChannelViewModel : TraceRecordContentItemViewModel, INeedMessenger
    {
        /// <summary>
        /// Opaque near-white fill for the major bands that GetNewAxis draws on a primary Y axis.
        /// </summary>
        public static readonly Color AxisBandsFillColor = Color.FromArgb(255, 250, 250, 250);
        private string _axisTitle;
        private ChangeComputedTraceChannelWizard _changeComputedTraceChannelWizard;
        private ComputedTraceRecordChannelWizard _computedTraceRecordChannelPopupWizard;
        private string _displayNameOverride;
        private RelayCommand _editCommand;
        private bool _isLiveTraceModeActive;
        private RelayCommand _removeCommand;
        private RelayCommand _setAsPrimaryAxisCommand;
        private RelayCommand _setAsXAxisCommand;
        private RelayCommand _splitAxisCommand;
        /// <summary>
        /// Holds the channel between DisposeManaged, which clears TraceRecordChannel, and
        /// ReInitialize, which assigns it back.
        /// </summary>
        private ITraceRecordChannel _traceChannelResultBackup;
        private ITraceRecordChannel _traceRecordChannel;
        private string _traceRecordName;

        /// <summary>
        /// The order matters. The channel is assigned first so its notifications are relayed.
        /// IsLiveTraceModeActive is set before CreateCommands, so its setter's null-conditional
        /// call skips the command, which does not exist yet. Init runs last to fill DataPoints from
        /// the channel values. A null channel leaves DataPoints and OrderedDataPoints null.
        /// </summary>
        public TraceRecordChannelViewModel(ITraceRecordChannel traceRecordChannel, TraceRecordViewModel parent,
                                           bool isTimeChannel) : base(parent)
        {
            TraceRecordChannel = traceRecordChannel;
            IsExpanded = Parent.IsExpanded;
            IsLiveTraceModeActive = parent.IsLiveTraceActive;
            IsTimeChannel = isTimeChannel;
            CreateCommands();
            Init();
        }

        #region Properties

        /// <summary>
        /// Shown only for a Y-axis channel that is not already primary, and never during live
        /// trace. The handler raises it again whenever IsPrimaryAxis, IsXAxis, IsVisible or
        /// IsCombined change, and the live-mode setter does too.
        /// </summary>
        public bool IsSetPrimaryAxisCommandVisible => !IsPrimaryAxis && !IsXAxis && !IsLiveTraceModeActive;
        /// <summary>
        /// Serves as the CanExecute of SetAsXAxisCommand. A missing parent counts as not being in
        /// box-plot mode, so only box-plot mode, a combined channel or live trace mode disables the
        /// command.
        /// </summary>
        private bool IsSetAsXAxisCommandVisible => Parent?.IsBoxPlotMode != true && !IsCombined && !IsLiveTraceModeActive;

        public bool IsSplitAxesCommandVisible => IsVisible && !IsXAxis && IsCombined;

        /// <summary>
        /// Every channel item reports the same order index of 0.
        /// </summary>
        public override int OrderIndex
        {
            get => 0;
        }

        public bool IsLiveTraceModeActive
        {
            get => _isLiveTraceModeActive;
            // Equal values return early, so no notifications fire. A real change also re-raises
            // the primary-axis visibility and re-queries the set-as-X CanExecute, since both
            // depend on live mode.
            set
            {
                if (_isLiveTraceModeActive == value)
                {
                    return;
                }

                _isLiveTraceModeActive = value;
                OnPropertyChanged(nameof(IsLiveTraceModeActive));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisible));
                SetAsXAxisCommand?.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        /// Reads and writes go straight through to the channel. The setter raises nothing itself;
        /// the notification arrives through HandleTraceRecordChannelPropertyChanged when the
        /// channel reports "IsVisible". Without a channel it reads false and writes are dropped.
        /// </summary>
        public override bool IsVisible
        {
            get => TraceRecordChannel?.IsVisible ?? false;

            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.IsVisible = value;
            }
        }

        /// <summary>
        /// Converts between the channel's own color type and a WPF color through an integer, and
        /// reads black without a channel. The setter raises Color here, and the channel's "Color"
        /// notification raises it again and calls ColorChanged to recolor the built series and
        /// axis.
        /// </summary>
        public override Color Color
        {
            get => TraceRecordChannel?.Color.ToMediaColor() ?? Colors.Black;

            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.Color = (Zallevia.Commissioning.Common.Types.Color)value.ToInt();
                OnPropertyChanged();
            }
        }

        public string AxisTitle
        {
            get => _axisTitle;
            set
            {
                _axisTitle = value;
                OnPropertyChanged(nameof(AxisTitle));
            }
        }

        /// <summary>
        /// Setting it also raises DisplayName, which returns the override in place of the
        /// name-and-unit text whenever the override is not null.
        /// </summary>
        public string DisplayNameOverride
        {
            get => _displayNameOverride;
            set
            {
                _displayNameOverride = value;
                OnPropertyChanged(nameof(DisplayNameOverride));
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Always executable; it only raises DeleteRequested and leaves the removal to the
        /// subscriber.
        /// </summary>
        public RelayCommand DeleteCommand { get; private set; }

        public event EventHandler DeleteRequested;

        /// <summary>
        /// Reads 0 when no channel is attached, which also becomes the box position in
        /// CreateBoxPlotDataSeries.
        /// </summary>
        public override int ChannelId => TraceRecordChannel?.ChannelId ?? 0;

        public string TraceRecordName
        {
            get => _traceRecordName;
            set
            {
                _traceRecordName = value;
                OnPropertyChanged(nameof(TraceRecordName));
                OnPropertyChanged(nameof(TraceRecordAndChannelName));
            }
        }

        /// <summary>
        /// Empty when DisplayName contains the lowercase text "time" (an ordinal, case-sensitive
        /// match), otherwise the record name. The TraceRecordName setter raises this property too.
        /// </summary>
        public string TraceRecordAndChannelName
        {
            get => DisplayName?.Contains("time") == true ? "" : TraceRecordName;
        }

        /// <summary>
        /// The wrapped channel itself, or null after DisposeManaged.
        /// </summary>
        public override object Container
        {
            get => TraceRecordChannel;
        }

        /// <summary>
        /// Assigning a wizard raises its property change so the view can pick it up.
        /// InvokeEditCommand sets either this one or ComputedTraceRecordChannelPopupWizard,
        /// depending on the channel's computation meta info.
        /// </summary>
        public ChangeComputedTraceChannelWizard ChangeComputedTraceChannelWizard
        {
            get => _changeComputedTraceChannelWizard;
            set
            {
                _changeComputedTraceChannelWizard = value;
                OnPropertyChanged(nameof(ChangeComputedTraceChannelWizard));
            }
        }

        public ComputedTraceRecordChannelWizard ComputedTraceRecordChannelPopupWizard

        {
            get => _computedTraceRecordChannelPopupWizard;
            set
            {
                _computedTraceRecordChannelPopupWizard = value;
                OnPropertyChanged(nameof(ComputedTraceRecordChannelPopupWizard));
            }
        }

        /// <summary>
        /// Null means the channel is in no axis group, and SplitAxisCommand can execute only while
        /// it is non-null. Changes reach bindings through the channel's "AxisGroupId" notification.
        /// </summary>
        public uint? AxisGroupId
        {
            get => TraceRecordChannel?.AxisGroupId;
            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.AxisGroupId = value;
            }
        }

        #endregion

        #region Commands

        public RelayCommand SetAsPrimaryAxisCommand
        {
            get => _setAsPrimaryAxisCommand;
            set
            {
                _setAsPrimaryAxisCommand = value;
                OnPropertyChanged(nameof(SetAsPrimaryAxisCommand));
            }
        }

        public RelayCommand SetAsXAxisCommand
        {
            get => _setAsXAxisCommand;
            set
            {
                _setAsXAxisCommand = value;
                OnPropertyChanged(nameof(SetAsXAxisCommand));
            }
        }

        public RelayCommand SplitAxisCommand
        {
            get => _splitAxisCommand;
            set
            {
                _splitAxisCommand = value;
                OnPropertyChanged(nameof(SplitAxisCommand));
            }
        }

        /// <summary>
        /// RemoveCommand and EditCommand are only created for computed channels and stay null
        /// otherwise. Every invalidation of them uses null-conditional access, which skips the
        /// missing commands.
        /// </summary>
        public RelayCommand RemoveCommand
        {
            get => _removeCommand;
            set
            {
                _removeCommand = value;
                OnPropertyChanged(nameof(RemoveCommand));
            }
        }

        /// <summary>
        /// Decides in CreateCommands whether the Remove and Edit commands exist at all.
        /// </summary>
        public bool IsComputedChannel => TraceRecordChannel is IComputedTraceRecordChannel;

        public RelayCommand EditCommand
        {
            get => _editCommand;
            set
            {
                _editCommand = value;
                OnPropertyChanged(nameof(EditCommand));
            }
        }

        #endregion

        #region ITraceRecordChannel properties

        public string Unit => TraceRecordChannel?.Unit;

        /// <summary>
        /// Fixed at construction; GetNewLabelProvider uses it to choose the time label provider for
        /// non-named values.
        /// </summary>
        public bool IsTimeChannel { get; }

        /// <summary>
        /// Like IsXAxis and IsCombined, this passes straight through to the channel. Its
        /// notifications and the related command re-queries come from
        /// HandleTraceRecordChannelPropertyChanged, not from the setter.
        /// </summary>
        public bool IsPrimaryAxis
        {
            get => TraceRecordChannel?.IsPrimaryAxis ?? false;

            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.IsPrimaryAxis = value;
            }
        }

        public bool IsXAxis
        {
            get => TraceRecordChannel?.IsXAxis ?? false;

            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.IsXAxis = value;
            }
        }

        public override string DisplayName
        {
            get
            {
                // The ?? operator binds looser than +, so either the override is returned whole,
                // or the channel name is returned with " [unit]" appended when the unit is not
                // blank. For example, name "Speed" with unit "rpm" gives "Speed [rpm]", and with
                // unit "  " gives "Speed". With neither a channel nor an override, the
                // concatenation yields an empty string.
                return DisplayNameOverride ?? TraceRecordChannel?.Name + (!string.IsNullOrWhiteSpace(
                                                                              TraceRecordChannel
                                                                                 ?.Unit)
                                                                              ? " ["
                                                                               + TraceRecordChannel?.Unit + "]"
                                                                              : string.Empty);
            }
        }

        public string Name => TraceRecordChannel?.Name;

        public string Address => TraceRecordChannel?.Address;

        public ITraceRecordChannel TraceRecordChannel
        {
            get => _traceRecordChannel;
            // Swapping the channel moves the PropertyChanged subscription from the old instance to
            // the new one, so a detached channel no longer drives this view model. Assigning null,
            // as DisposeManaged does, only unsubscribes.
            private set
            {
                if (_traceRecordChannel != null)
                {
                    _traceRecordChannel.PropertyChanged -= HandleTraceRecordChannelPropertyChanged;
                }

                _traceRecordChannel = value;

                if (_traceRecordChannel != null)
                {
                    _traceRecordChannel.PropertyChanged += HandleTraceRecordChannelPropertyChanged;
                }

                OnPropertyChanged();
            }
        }

        public bool IsCombined
        {
            get => TraceRecordChannel?.IsCombined ?? false;

            set
            {
                if (TraceRecordChannel == null)
                {
                    return;
                }

                TraceRecordChannel.IsCombined = value;
            }
        }

        #endregion

        /// <summary>
        /// Channel values keyed by their original position 0..n-1; rebuilt by Init and
        /// UpdateDataPoints.
        /// </summary>
        public IReadOnlyList<KeyValuePair<int, IDataValue>> DataPoints { get; private set; }
        /// <summary>
        /// The same pairs, possibly reordered by SortByKeyArrayOrder. Every Y value the series
        /// builders use is read from here.
        /// </summary>
        public IReadOnlyList<KeyValuePair<int, IDataValue>> OrderedDataPoints { get; private set; }
        /// <summary>
        /// The last series, axis and drag modifier built by the GetNew methods; ColorChanged and
        /// UpdateAxisHighlighting modify them in place.
        /// </summary>
        public IRenderableSeriesViewModel SeriesViewModel { get; set; }
        public IAxisViewModel AxisViewModel { get; set; }
        public IChartModifier AxisDragModifier { get; set; }
        public IMessenger Messenger { get; set; }


        /// <summary>
        /// Maps channel property names to this view model's notifications and re-queries the
        /// command CanExecute states that depend on them. A null or empty name, which by the
        /// PropertyChanged convention means that all properties changed, enters every branch.
        /// </summary>
        private void HandleTraceRecordChannelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsCombined" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsCombined));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisible));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisible));
                SplitAxisCommand?.InvalidateCanExecuteAsync();
                SetAsXAxisCommand?.InvalidateCanExecuteAsync();
            }

            if (e.PropertyName == "AxisGroupId" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(AxisGroupId));
                SplitAxisCommand?.InvalidateCanExecuteAsync();
            }

            if (e.PropertyName == "IsPrimaryAxis" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsPrimaryAxis));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisible));
                // Remove and Edit are disabled while the channel is the primary or X axis, so they
                // are re-queried whenever either flag changes.
                RemoveCommand?.InvalidateCanExecuteAsync();
                EditCommand?.InvalidateCanExecuteAsync();
            }

            if (e.PropertyName == "IsXAxis" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsXAxis));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisible));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisible));
                RemoveCommand?.InvalidateCanExecuteAsync();
                EditCommand?.InvalidateCanExecuteAsync();
            }

            if (e.PropertyName == "IsVisible" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsVisible));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisible));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisible));
                InvokeVisibilityChanged();
            }

            if (e.PropertyName == "Color" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(Color));
                // Pushes the new color into the series and axis that have already been built.
                ColorChanged();
            }

        }

        #region Series

        /// <summary>
        /// Reorders OrderedDataPoints so its keys follow orderArray; callers take orderArray from
        /// the X-axis channel's ordered keys, which pairs each Y value with the X value of the same
        /// original index. For example, DataPoints (0,a),(1,b),(2,c) with orderArray 2,0,1 gives
        /// (2,c),(0,a),(1,b). If the dictionary cannot be built, holds a single point, or its size
        /// differs from orderArray's count (a null orderArray included), the original order is
        /// kept.
        /// </summary>
        public void SortByKeyArrayOrder(IEnumerable<int> orderArray)
        {
            IDictionary<int, IDataValue> dataValueArrayAsDict;

            try
            {
                // The keys are positional indexes and therefore unique; any exception here still
                // leads to the fallback below.
                dataValueArrayAsDict = DataPoints.ToDictionary(x => x.Key, x => x.Value);
            }
            catch
            {
                dataValueArrayAsDict = null;
            }

            if (dataValueArrayAsDict == null || dataValueArrayAsDict.Count == 1
                                             || dataValueArrayAsDict.Count != orderArray?.Count())
            {
                OrderedDataPoints = DataPoints.ToList();
                return;
            }

            List<KeyValuePair<int, IDataValue>> orderedList = new List<KeyValuePair<int, IDataValue>>();
            // An index in orderArray that is absent from the dictionary throws
            // KeyNotFoundException, which propagates to the calling series builder's catch.
            // orderArray is enumerated twice, once for Count and once in this loop.
            foreach (int orderIndex in orderArray ?? Array.Empty<int>())
            {
                orderedList.Add(new KeyValuePair<int, IDataValue>(orderIndex, dataValueArrayAsDict[orderIndex]));
            }

            OrderedDataPoints = orderedList;
        }

        /// <summary>
        /// Builds the line series for this channel. The X-axis channel gets a series without a data
        /// series, bound through YAxisId to the given X axis id. A Y channel needs the X-axis view
        /// model and returns null without it. Any exception is logged and yields null. The result
        /// is kept in SeriesViewModel, and its visibility follows the channel.
        /// </summary>
        public IRenderableSeriesViewModel GetNewLineSeries(ITraceRecord traceRecord, string xAxisId, string yAxisId,
                                                           TraceRecordChannelViewModel
                                                               xAxisTraceRecordChannelViewModel)
        {
            try
            {
                if (IsXAxis)
                {
                    var series = new LineRenderableSeriesViewModel
                    {
                        Stroke = Color,
                        AntiAliasing = true,
                        SelectedPointMarker = new SquarePointMarker
                                              {
                                                  Width = 5,
                                                  Height = 5,
                                                  Stroke = Color,
                                                  StrokeThickness = 2
                                              },
                        YAxisId = xAxisId,
                        Tag = this,
                        StyleKey = "SeriesStyle"
                    };
                    SeriesViewModel = series;
                }
                else
                {
                    if (xAxisTraceRecordChannelViewModel == null)
                    {
                        return null;
                    }

                    IDataSeries dataSeries;
                    // When the X axis is the record's time channel with a positive id, the X
                    // values are read straight from that channel in record order. This channel's
                    // current OrderedDataPoints supply the Y values.
                    if (xAxisTraceRecordChannelViewModel.TraceRecordChannel.ChannelId > 0 &&
                        xAxisTraceRecordChannelViewModel.TraceRecordChannel.ChannelId ==
                        traceRecord.TimeChannelId)
                    {
                        dataSeries = CreateDataSeries(traceRecord.TraceRecordChannels
                                                                 .FirstOrDefault(x => x.ChannelId ==
                                                                                      traceRecord.TimeChannelId)
                                                                ?.Values);
                    }
                    else
                    {
                        // Otherwise this channel is first reordered to the X channel's order so
                        // both sequences line up index by index. The series then accepts unsorted
                        // X, because the X channel's ordered values need not ascend.
                        SortByKeyArrayOrder(xAxisTraceRecordChannelViewModel.OrderedDataPoints
                                                                            .Select(y => y.Key));
                        dataSeries = CreateDataSeries(xAxisTraceRecordChannelViewModel.OrderedDataPoints
                                                                                    .Select(y => y.Value), true);
                    }

                    // The custom line series is built with the channel unit, together with the
                    // shared style key and a 5x5 selected-point marker in the channel color.
                    var lineSeries = new ZalleviaLineRenderableSeriesViewModel(TraceRecordChannel.Unit)
                    {
                        DataSeries = dataSeries,
                        Stroke = Color,
                        AntiAliasing = true,
                        SelectedPointMarker = new SquarePointMarker
                                              {
                                                  Width = 5,
                                                  Height = 5,
                                                  Stroke = Color,
                                                  StrokeThickness = 2
                                              },
                        XAxisId = xAxisId,
                        YAxisId = yAxisId,
                        Tag = this,
                        StyleKey = "SeriesStyle"
                    };
                    SeriesViewModel = lineSeries;
                }

                SeriesViewModel.IsVisible = TraceRecordChannel.IsVisible;
                return SeriesViewModel;
            }
            catch (Exception e)
            {
                string value = $"{e.GetType()}: Error during the creation of TraceRecordWrapper: {DisplayName}\nStackTrace:{e.StackTrace}";

                Messenger?.Logger?.Error(value, methodName: nameof(GetNewLineSeries));
            }

            return null;
        }

        /// <summary>
        /// Box-plot counterpart that takes the channel directly. For the X-axis channel the series
        /// has no data. Both branches use the channel color as stroke and, at half opacity, as
        /// fill.
        /// </summary>
        public IRenderableSeriesViewModel GetNewBoxSeries(ITraceRecordChannel traceRecordChannel, string xAxisId,
                                                          string yAxisId)
        {
            try
            {
                if (IsXAxis)
                {
                    BoxPlotRenderableSeriesViewModel boxPlotSeries = new BoxPlotRenderableSeriesViewModel
                                                                     {
                                                                         Stroke = Color,
                                                                         AntiAliasing = true,
                                                                         YAxisId = xAxisId,
                                                                         Tag = this,
                                                                         Fill = GetGradientColor()
                                                                     };
                    SeriesViewModel = boxPlotSeries;
                }
                else
                {
                    // The resulting data series is one box summarising this channel's
                    // OrderedDataPoints values, placed at x = ChannelId.
                    IDataSeries dataSeries = CreateBoxDataSeries(traceRecordChannel?.Values);
                    BoxPlotRenderableSeriesViewModel boxPlotSeries = new BoxPlotRenderableSeriesViewModel
                                                                     {
                                                                         DataSeries = dataSeries,
                                                                         Stroke = Color,
                                                                         AntiAliasing = true,
                                                                         XAxisId = xAxisId,
                                                                         YAxisId = yAxisId,
                                                                         Tag = this,
                                                                         Fill = GetGradientColor()
                                                                     };
                    SeriesViewModel = boxPlotSeries;
                }

                SeriesViewModel.IsVisible = TraceRecordChannel.IsVisible;
                return SeriesViewModel;
            }
            catch (Exception e)
            {
                {
                    string value = $"{e.GetType()}: Error during the creation of TraceRecordWrapper: {DisplayName}\nStackTrace:{e.StackTrace}";

                    Messenger?.Logger?.Error(value, methodName: nameof(GetNewBoxSeries));
                }
            }

            return null;
        }

        private Brush GetGradientColor()
        {
            // Alpha 127 of 255 gives about half opacity over the same RGB as the channel color,
            // with a new brush on each call. Color.FromArgb resolves to the static method of the
            // Color type, while Color.R, G and B read the property.
            return new SolidColorBrush(Color.FromArgb(127, Color.R, Color.G, Color.B));
        }

        /// <summary>
        /// Column-series counterpart of GetNewLineSeries. It has the same X-axis,
        /// missing-view-model and exception handling, but builds its data with
        /// CreateHistogramDataSeries.
        /// </summary>
        public IRenderableSeriesViewModel GetNewHistogramSeries(ITraceRecord traceRecord, string xAxisId,
                                                                string yAxisId,
                                                                TraceRecordChannelViewModel
                                                                    xAxisTraceRecordChannelViewModel)
        {
            try
            {
                if (IsXAxis)
                {
                    var series = new ColumnRenderableSeriesViewModel
                                 {
                                     Stroke = Color,
                                     AntiAliasing = true,
                                     YAxisId = xAxisId,
                                     Tag = this
                                 };
                    SeriesViewModel = series;
                }
                else
                {
                    if (xAxisTraceRecordChannelViewModel == null)
                    {
                        return null;
                    }

                    IDataSeries dataSeries;
                    // Unlike the line case there is no positive-id check, so an X channel id equal
                    // to TimeChannelId always takes this branch.
                    if (xAxisTraceRecordChannelViewModel.TraceRecordChannel.ChannelId ==
                        traceRecord.TimeChannelId)
                    {
                        dataSeries = CreateHistogramDataSeries(traceRecord.TraceRecordChannels
                                                                          .FirstOrDefault(x => x.ChannelId ==
                                                                                               traceRecord.TimeChannelId)
                                                                         ?.Values);
                    }
                    else
                    {
                        SortByKeyArrayOrder(xAxisTraceRecordChannelViewModel.OrderedDataPoints
                                                                            .Select(y => y.Key));
                        dataSeries = CreateHistogramDataSeries(xAxisTraceRecordChannelViewModel.OrderedDataPoints
                                                                                             .Select(y => y.Value),
                                                               true);
                    }

                    var histoSeries = new ColumnRenderableSeriesViewModel
                                      {
                                          DataSeries = dataSeries,
                                          Stroke = Color,
                                          AntiAliasing = true,
                                          XAxisId = xAxisId,
                                          YAxisId = yAxisId,
                                          Tag = this
                                      };
                    SeriesViewModel = histoSeries;
                }

                SeriesViewModel.IsVisible = TraceRecordChannel.IsVisible;
                return SeriesViewModel;
            }
            catch (Exception e)
            {
                {
                    string value = $"{e.GetType()}: Error during the creation of TraceRecordWrapper: {DisplayName}\nStackTrace:{e.StackTrace}";

                    Messenger?.Logger?.Error(value, methodName: nameof(GetNewHistogramSeries));
                }
            }

            return null;
        }

        /// <summary>
        /// Builds this channel's axis and stores it in AxisViewModel. Y channels get a left axis in
        /// the channel color; the X channel gets a bottom primary axis with the given id that
        /// auto-ranges once. Label and tick providers are applied afterwards. Exceptions are logged
        /// and yield null.
        /// </summary>
        public IAxisViewModel GetNewAxis(string xAxisId)
        {
            try
            {
                NumericAxisViewModel axis;
                if (!IsXAxis)
                {
                    axis = new NumericAxisViewModel
                           {
                               Id = Guid.NewGuid().ToString(),
                               AxisAlignment = AxisAlignment.Left,
                               DrawMajorBands = IsPrimaryAxis,
                               DrawMajorGridLines = IsPrimaryAxis,
                               DrawMinorGridLines = false,
                               IsPrimaryAxis = IsPrimaryAxis,
                               TickTextBrush = new SolidColorBrush(Color),
                               BorderBrush = new SolidColorBrush(Color),
                               BorderThickness = new Thickness(0, 0, 1, 0),
                               AxisBandsFill = AxisBandsFillColor,
                               Visibility = TraceRecordChannel.IsVisible ? Visibility.Visible : Visibility.Collapsed,
                               StyleKey = "YAxisStyle"
                           };
                }
                else
                {
                    axis = new NumericAxisViewModel
                           {
                               Id = xAxisId,
                               AxisAlignment = AxisAlignment.Bottom,
                               DrawMajorBands = false,
                               DrawMajorGridLines = true,
                               DrawMinorGridLines = false,
                               DrawMajorTicks = true,
                               AutoRange = AutoRange.Once,
                               IsPrimaryAxis = true,
                               BorderBrush = new SolidColorBrush(Color),
                               BorderThickness = new Thickness(0, 1, 0, 0),
                               Visibility = Visibility.Visible,
                               StyleKey = "YAxisStyle"
                           };
                }

                // A null tuple (no channel) leaves the axis with its default label and tick
                // providers.
                Tuple<ILabelProvider, ITickProvider> newLabelProvider = GetNewLabelProvider();
                if (newLabelProvider != null)
                {
                    // A tick provider only comes with named values, and it is paired with a major
                    // tick spacing of 1.
                    if (newLabelProvider.Item2 != null)
                    {
                        axis.TickProvider = newLabelProvider.Item2;
                        axis.MajorDelta = 1;
                    }

                    axis.LabelProvider = newLabelProvider.Item1;
                    // Axes for named values switch to their own style key, overriding the one set
                    // above.
                    if (newLabelProvider.Item1 is NamedDataValueLabelProvider)
                    {
                        axis.StyleKey = "EnumEntryYAxisStyle";
                    }
                }

                AxisViewModel = axis;
                return AxisViewModel;
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error($"{e.GetType()}: Error during the creation of TraceRecordWrapper: {DisplayName}\nStackTrace:{e.StackTrace}", methodName: nameof(GetNewAxis));
            }

            return null;
        }

        /// <summary>
        /// Picks providers by the type of the first value only. Named values get a label and a tick
        /// provider built from all values; otherwise the time channel gets a time label provider
        /// and any other channel a unit label provider, both without a tick provider. Returns null
        /// without a channel. An empty or null value list has no first value and falls through to
        /// the non-named branch.
        /// </summary>
        public Tuple<ILabelProvider, ITickProvider> GetNewLabelProvider()
        {
            if (TraceRecordChannel == null)
            {
                return null;
            }

            IDataValue firstDataValue = TraceRecordChannel.Values?.FirstOrDefault();
            if (firstDataValue is NamedDataValue)
            {
                return new Tuple<ILabelProvider, ITickProvider>(
                    new NamedDataValueLabelProvider(TraceRecordChannel.Values.Cast<NamedDataValue>()),
                    new NamedDataValueTickProvider(TraceRecordChannel.Values.Cast<NamedDataValue>()));
            }
            else
            {
                if (IsTimeChannel)
                {
                    return new Tuple<ILabelProvider, ITickProvider>(new TimeDataValueLabelProvider(this), null);
                }

                return new Tuple<ILabelProvider, ITickProvider>(
                    new DataValueLabelProvider(TraceRecordChannel.Unit), null);
            }
        }

        /// <summary>
        /// Creates an X or Y axis drag modifier matching this channel's role, bound to the matching
        /// axis id with the given enabled state, and remembers it in AxisDragModifier.
        /// </summary>
        public AxisDragModifierBase GetNewAxisModifier(string xAxisId, string yAxisId, bool isEnabled)
        {
            try
            {
                if (IsXAxis)
                {
                    var xAxisDragModifier = new XAxisDragModifier
                                            {
                                                AxisId = xAxisId,
                                                IsEnabled = isEnabled
                                            };
                    AxisDragModifier = xAxisDragModifier;
                    return xAxisDragModifier;
                }

                var yAxisDragModifier = new YAxisDragModifier
                                        {
                                            AxisId = yAxisId,
                                            IsEnabled = isEnabled
                                        };
                AxisDragModifier = yAxisDragModifier;
                return yAxisDragModifier;
            }
            catch (Exception e)
            {
                string value = $"{e.GetType()}: Error during the creation of TraceRecordWrapper: {DisplayName}\nStackTrace:{e.StackTrace}";

                Messenger?.Logger?.Error(value, methodName: nameof(GetNewAxisModifier));
            }

            return null;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by the commands; the subscriber decides on and applies the axis changes.
        /// </summary>
        public event EventHandler SetAsPrimaryAxis;
        public event EventHandler SetAsXAxis;

        public event EventHandler SplitAxisGroup;

        /// <summary>
        /// Carries this view model as its data and is raised only for computed channels.
        /// </summary>
        public event EventHandler<DataEventArgs<TraceRecordChannelViewModel>> Remove;

        #endregion

        /// <summary>
        /// Sets the channel aside before clearing it, which unsubscribes the change handler. The
        /// two axis commands are then dropped, and an empty-name notification tells bindings that
        /// every property changed, so they now read the no-channel defaults.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _traceChannelResultBackup = TraceRecordChannel;
            TraceRecordChannel = null;
            SetAsPrimaryAxisCommand = null;
            SetAsXAxisCommand = null;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Reattaches the set-aside channel, which resubscribes it, and recreates all commands.
        /// Init is not called here, so DataPoints keep their earlier content.
        /// </summary>
        public override void ReInitialize()
        {
            base.ReInitialize();
            TraceRecordChannel = _traceChannelResultBackup;
            CreateCommands();
        }

        /// <summary>
        /// Called from the channel's "Color" notification. It updates the series stroke, the
        /// box-plot fill, and the axis border and tick text, each with a new brush. A series or
        /// axis that is not built yet is skipped.
        /// </summary>
        protected override void ColorChanged()
        {
            if (SeriesViewModel != null)
            {
                SeriesViewModel.Stroke = Color;

                if (SeriesViewModel is BoxPlotRenderableSeriesViewModel boxPlotSeries)
                {
                    boxPlotSeries.Fill = GetGradientColor();
                }
            }

            if (AxisViewModel is NumericAxisViewModel axis)
            {
                axis.BorderBrush = new SolidColorBrush(Color);
                axis.TickTextBrush = new SolidColorBrush(Color);
            }
        }

        /// <summary>
        /// Applies to Y axes only. A selected, visible channel gets a 2-pixel right border and bold
        /// labels; otherwise it gets the 1-pixel border from GetNewAxis and normal weight.
        /// </summary>
        public void UpdateAxisHighlighting()
        {
            if (AxisViewModel is NumericAxisViewModel axis && !IsXAxis)
            {
                axis.BorderThickness = IsSelected && IsVisible
                                           ? new Thickness(0, 0, 2, 0)
                                           : new Thickness(0, 0, 1, 0);
                axis.FontWeight = IsSelected && IsVisible ? FontWeights.Bold : FontWeights.Normal;
            }
        }

        protected override void InvokeSelectedChanged()
        {
            // The highlighting is updated before the base implementation runs.
            UpdateAxisHighlighting();
            base.InvokeSelectedChanged();
        }

        #region Create data series

        /// <summary>
        /// The X values come from the caller and the Y values from OrderedDataPoints, so
        /// OrderedDataPoints must already be in the order of xValues.
        /// </summary>
        public IDataSeries CreateDataSeries(IEnumerable<IDataValue> xValues, bool isXUnsorted = false)
        {
            return CreateXyDataSeries(xValues, OrderedDataPoints.Select(x => x.Value).ToList(), isXUnsorted);
        }

        private IDataSeries CreateBoxDataSeries(IEnumerable<IDataValue> xValues, bool isXUnsorted = false)
        {
            return CreateBoxPlotDataSeries(
                OrderedDataPoints.Select(x => x.Value).ToList(),
                isXUnsorted);
        }

        /// <summary>
        /// Only this channel's OrderedDataPoints values go into the histogram series.
        /// </summary>
        private IDataSeries CreateHistogramDataSeries(IEnumerable<IDataValue> xValues, bool isXUnsorted = false)
        {
            return CreateHistogramPlotDataSeries(
                OrderedDataPoints.Select(x => x.Value).ToList());
        }

        /// <summary>
        /// The series name is the address and the trimmed name joined by a space and trimmed again;
        /// for example, address "A1" with name " Speed " gives "A1 Speed". Without an address it is
        /// just the trimmed name.
        /// </summary>
        private IDataSeries CreateXyDataSeries(IEnumerable<IDataValue> xTraceDataValues,
                                               IEnumerable<IDataValue> yTraceDataValues,
                                               bool
                                                   isXUnsorted = false)
        {
            string fullVariableName = TraceRecordChannel?.Name?.Trim() ?? "";
            if (!string.IsNullOrWhiteSpace(TraceRecordChannel?.Address))
            {
                fullVariableName = (TraceRecordChannel?.Address
                                  + " "
                                  + fullVariableName).Trim();
            }

            try
            {
                XyDataSeries<double, double>
                    dataSeries = new XyDataSeries<double, double>
                                 {
                                     SeriesName = fullVariableName,
                                     AcceptsUnsortedData = isXUnsorted
                                 };
                List<IPointMetadata> metadataList = new List<IPointMetadata>();
                // SuspendUpdates batches the append, so the chart sees a single update when the
                // block ends.
                using (dataSeries.SuspendUpdates())
                {
                    var xValues = CreateValues(xTraceDataValues, null);
                    // Only the Y values collect point metadata, so each metadata entry belongs to
                    // a Y value.
                    var yValues = CreateValues(yTraceDataValues, metadataList);

                    // A channel without values is drawn as zeros across all X positions.
                    if (!yValues.Any())
                    {
                        yValues = new double[xValues.Count];
                    }
                    else
                    {
                        // A shorter Y list is padded with zeros to the X length; for example, 5 X
                        // values and 3 Y values give y0,y1,y2,0,0.
                        if (xValues.Count != yValues.Count)
                        {
                            while (yValues.Count < xValues.Count)
                            {
                                yValues.Add(0);
                            }
                        }
                    }
                    dataSeries.Append(xValues, yValues, metadataList);
                }

                return dataSeries;
            }
            catch (Exception e)
            {
                // On failure this logs and returns null, which the caller then assigns as the
                // series' DataSeries.
                Messenger?.Logger?.Error($"{e} : Cannot create DataSeries for {fullVariableName}",
                                         methodName: nameof(CreateXyDataSeries));
                return null;
            }
        }

        /// <summary>
        /// Summarises all values as one box of median, quartiles, minimum and maximum, placed at x
        /// = ChannelId.
        /// </summary>
        private IDataSeries CreateBoxPlotDataSeries(IEnumerable<IDataValue> yTraceDataValues, bool isXUnsorted = false)
        {
            string fullVariableName = TraceRecordChannel?.Name?.Trim() ?? "";
            if (!string.IsNullOrWhiteSpace(TraceRecordChannel?.Address))
            {
                fullVariableName = (TraceRecordChannel?.Address
                                  + " "
                                  + fullVariableName).Trim();
            }

            List<IPointMetadata> metadataList = new List<IPointMetadata>();
            // This runs outside the try, so a value that cannot be converted to double propagates
            // to GetNewBoxSeries, which logs it and returns null.
            var yValues = CreateValues(yTraceDataValues, metadataList);
            try
            {
                var dataSeries = new BoxPlotDataSeries<int, double>();
                // A negative channel id leaves the series empty but still returns it.
                if (ChannelId >= 0)
                {
                    double tMiddle = CalculateMedian(yValues.ToList());
                    double q1 = CalculateLowerQuartile(yValues.ToList());
                    double q3 = CalculateUpperQuartile(yValues.ToList());
                    // An empty list makes Min throw; the catch below logs it and returns null.
                    double lowerBound = yValues.Min();
                    double upperBound = yValues.Max();

                    // Passes x, median, minimum, lower quartile, upper quartile and maximum in
                    // that order. For values 1..5 these are 3, 1, 1.5, 4.5 and 5.
                    dataSeries.Append(ChannelId, tMiddle, lowerBound, q1, q3, upperBound);
                    dataSeries.SeriesName = fullVariableName;
                }

                return dataSeries;
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error($"{e} : Cannot create BoxPlotDataSeries for {fullVariableName}",
                                         methodName: nameof(CreateBoxPlotDataSeries));
                return null;
            }
        }

        /// <summary>
        /// Works on a sorted copy and returns NaN for a null or empty list.
        /// </summary>
        private static double CalculateMedian(List<double> data)
        {
            if (data == null || data.Count == 0)
            {
                return double.NaN;
            }

            var dataSorted = data.OrderBy(x => x).ToList();
            return CalculateMedian1(dataSorted);
        }

        /// <summary>
        /// The lower quartile is the median of the lowest floor(n/2) values, which leaves out the
        /// middle value for odd n. For example, 1,2,3,4,5 gives the half 1,2 and so 1.5, and
        /// 1,2,3,4 also gives 1.5. A single value leaves an empty half, which gives NaN.
        /// </summary>
        private static double CalculateLowerQuartile(List<double> data)
        {
            if (data == null || data.Count == 0)
            {
                return double.NaN;
            }

            var dataSorted = data.OrderBy(x => x).ToList();
            int length = dataSorted.Count;
            int medianIndex = length / 2;
            var lowerHalf = dataSorted.Take(medianIndex).ToList();

            // Halbierung der unteren Hälfte
            return CalculateMedian(lowerHalf);
        }

        /// <summary>
        /// The upper half skips n/2 values for even n and n/2+1 for odd n, so the middle of an odd
        /// list is left out on both sides. For example, 1,2,3,4,5 gives 4,5 and so 4.5, and 1,2,3,4
        /// gives 3,4 and so 3.5.
        /// </summary>
        private static double CalculateUpperQuartile(List<double> data)
        {
            if (data == null || data.Count == 0)
            {
                return double.NaN;
            }

            var dataSorted = data.OrderBy(x => x).ToList();
            int length = dataSorted.Count;
            int medianIndex = length % 2 == 0 ? length / 2 : (length / 2) + 1;
            var upperHalf = dataSorted.Skip(medianIndex).ToList();

            // Halbierung der oberen Hälfte
            return CalculateMedian(upperHalf);
        }

        /// <summary>
        /// Expects ascending data. An even count averages the two middle elements (indexes 1 and 2
        /// for four values); an odd count returns the element at index count/2.
        /// </summary>
        private static double CalculateMedian1(IList<double> sortedData)
        {
            int count = sortedData.Count;
            if (count == 0)
            {
                return double.NaN;
            }

            int middleIndex = count / 2;
            if (count % 2 == 0)
            {
                return (sortedData[middleIndex - 1] + sortedData[middleIndex]) / 2.0;
            }

            return sortedData[middleIndex];
        }

        private IDataSeries CreateHistogramPlotDataSeries(IEnumerable<IDataValue> yTraceDataValues)
        {
            string fullVariableName = TraceRecordChannel?.Name?.Trim() ?? "";
            if (!string.IsNullOrWhiteSpace(TraceRecordChannel?.Address))
            {
                fullVariableName = (TraceRecordChannel?.Address
                                  + " "
                                  + fullVariableName).Trim();
            }

            try
            {
                // The series holds Y values only; its X positions come from the uniform series,
                // not from any channel.
                UniformXyDataSeries<double>
                    dataSeries = new UniformXyDataSeries<double>(0, null)
                                 {
                                     SeriesName = fullVariableName
                                 };

                List<IPointMetadata> metadataList = new List<IPointMetadata>();
                using (dataSeries.SuspendUpdates())
                {
                    var yValues = CreateValues(yTraceDataValues, metadataList);
                    dataSeries.Append(yValues, metadataList);
                }

                return dataSeries;
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error($"{e} : Cannot create BoxPlotDataSeries for {fullVariableName}",
                                         methodName: nameof(CreateHistogramPlotDataSeries));
                return null;
            }
        }

        /// <summary>
        /// Converts each value to double and scales it by 10^(-DecimalPointShift); for example,
        /// 1234 with shift 2 gives 12.34, and with shift -1 gives 12340. When a metadata collection
        /// is given, one unselected PointMetadata tagged with the source IDataValue is added per
        /// value. A null input yields an empty list, and a conversion failure is rethrown to the
        /// caller.
        /// </summary>
        private IList<double> CreateValues(IEnumerable<IDataValue> valueWrappers,
                                           ICollection<IPointMetadata> metaData)
        {
            try
            {
                List<double> values = new List<double>();
                if (valueWrappers != null)
                {
                    foreach (IDataValue valueWrapper in valueWrappers)
                    {
                        double shiftFactor = Math.Pow(10, valueWrapper.DecimalPointShift * -1);
                        object value = valueWrapper.Value;
                        var doubleValue = (double)Convert.ChangeType(value, TypeCode.Double) * shiftFactor;
                        values.Add(doubleValue);
                        metaData?.Add(new SciChartImplementations.PointMetadata
                                         {
                                             IsSelected = false,
                                             Tag = valueWrapper
                                         });
                    }
                }

                return values;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        /// <summary>
        /// Pairs each channel value with its index, so v0,v1,v2 become (0,v0),(1,v1),(2,v2).
        /// OrderedDataPoints starts as a separate list in the same order. Without a channel nothing
        /// happens.
        /// </summary>
        private void Init()
        {
            if (TraceRecordChannel == null)
            {
                return;
            }

            List<KeyValuePair<int, IDataValue>> dataValues = new List<KeyValuePair<int, IDataValue>>();
            List<IDataValue> values = TraceRecordChannel.Values.ToList();
            for (int i = 0; i < values.Count; i++)
            {
                dataValues.Add(new KeyValuePair<int, IDataValue>(i, values[i]));
            }

            DataPoints = dataValues;
            OrderedDataPoints = DataPoints.ToList();
        }

        /// <summary>
        /// Performs the same rebuild as Init and then notifies bindings. Any ordering applied
        /// earlier by SortByKeyArrayOrder is discarded.
        /// </summary>
        public void UpdateDataPoints()
        {
            if (TraceRecordChannel == null)
            {
                return;
            }

            List<KeyValuePair<int, IDataValue>> dataValues = new List<KeyValuePair<int, IDataValue>>();
            List<IDataValue> values = TraceRecordChannel.Values.ToList();
            for (int i = 0; i < values.Count; i++)
            {
                dataValues.Add(new KeyValuePair<int, IDataValue>(i, values[i]));
            }

            DataPoints = dataValues;
            OrderedDataPoints = DataPoints.ToList();

            OnPropertyChanged(nameof(DataPoints));
            OnPropertyChanged(nameof(OrderedDataPoints));
        }

        /// <summary>
        /// ReInitialize calls this again after DisposeManaged. The command property setters raise
        /// notifications, so bindings pick up the new instances.
        /// </summary>
        private void CreateCommands()
        {
            SetAsPrimaryAxisCommand = new RelayCommand(o => { InvokeSetAsPrimaryAxis(); });
            SetAsXAxisCommand = new RelayCommand(o => { InvokeSetAsXAxisCommand(); }, () => IsSetAsXAxisCommandVisible);
            // Splitting is possible only while the channel belongs to an axis group.
            SplitAxisCommand = new RelayCommand(InvokeSplitAxisCommand, () => AxisGroupId != null);
            DeleteCommand = new RelayCommand(_ => { DeleteRequested?.Invoke(this, EventArgs.Empty); });

            // Channels that are not computed get no Remove or Edit command.
            if (IsComputedChannel)
            {
                // Removing and editing are blocked while the channel is the primary or X axis.
                RemoveCommand = new RelayCommand(o => { InvokeRemoveCommand(); }, () => IsComputedChannel
                                                                                     && !IsXAxis
                                                                                     && !IsPrimaryAxis);
                EditCommand = new RelayCommand(o => { InvokeEditCommand(); },
                                               () => !IsXAxis && !IsPrimaryAxis);
            }
        }

        /// <summary>
        /// Splits a combined channel out of its group before editing. A channel without computation
        /// meta info gets the simpler change wizard, whose callback refreshes the axis title,
        /// series name and unit label after the edit. Other computed channels open the full wizard
        /// with the record, the sibling channel view models, this view model and the parent's color
        /// picker.
        /// </summary>
        private void InvokeEditCommand()
        {
            if (!(TraceRecordChannel is IComputedTraceRecordChannel computedTraceRecordChannel))
            {
                return;
            }

            if (IsCombined)
            {
                InvokeSplitAxisCommand(this);
            }

            if (computedTraceRecordChannel.ComputationMetaInfo == null)
            {
                ChangeComputedTraceChannelWizard =
                    new ChangeComputedTraceChannelWizard(() =>
                    {
                        // The callback only touches the axis and series once an axis has been
                        // built; the notifications after it run in every case.
                        if (AxisViewModel != null)
                        {
                            AxisViewModel.AxisTitle = DisplayName;
                            SeriesViewModel.DataSeries.SeriesName = TraceRecordChannel?.Name.Trim();
                            if (AxisViewModel.LabelProvider is DataValueLabelProvider dataValueLabelProvider)
                            {
                                dataValueLabelProvider.SetUnitOverride(TraceRecordChannel?.Unit);
                            }
                        }

                        OnPropertyChanged(nameof(DisplayName));
                        OnPropertyChanged(nameof(Name));
                        OnPropertyChanged(nameof(Unit));
                    }, computedTraceRecordChannel) { ShowWizard = true };
            }
            else
            {
                ComputedTraceRecordChannelPopupWizard =
                    new ComputedTraceRecordChannelWizard(Parent?.TraceRecord,
                                                         Parent?.ContentViewModels.OfType
                                                             <TraceRecordChannelViewModel>(),
                                                         this,
                                                         Parent?.ColorPicker)
                    {
                        ShowWizard =
                            true
                    };
            }
        }

        /// <summary>
        /// Raises Remove only for computed channels, even when called without going through the
        /// command's CanExecute.
        /// </summary>
        private void InvokeRemoveCommand()
        {
            if (!(TraceRecordChannel is IComputedTraceRecordChannel computedTraceRecordChannel))
            {
                return;
            }

            Remove?.Invoke(this, new DataEventArgs<TraceRecordChannelViewModel>(this));
        }

        /// <summary>
        /// The command parameter is ignored; the subscriber to SplitAxisGroup performs the split.
        /// </summary>
        private void InvokeSplitAxisCommand(object obj)
        {
            SplitAxisGroup?.Invoke(this, EventArgs.Empty);
        }

        private void InvokeSetAsPrimaryAxis()
        {
            SetAsPrimaryAxis?.Invoke(this, EventArgs.Empty);
        }

        private void InvokeSetAsXAxisCommand()
        {
            SetAsXAxis?.Invoke(this, EventArgs.Empty);
        }
    }
}
