/*
 * Wraps one trace channel result as a chart entry. It exposes the channel's name, unit and axis
 * role, builds the SciChart line series, axis, label and tick providers and drag modifier for it,
 * and turns UI commands into events for the owning code to handle. The constructor stores the
 * channel result, creates the commands and indexes the channel values into DataPoints.
 * OrderedDataPoints starts as a copy and can be reordered by the two sort methods; every data
 * series takes its y values from OrderedDataPoints, so sorting must happen before a series is
 * built. Dispose parks the channel result in a backup field and ReInitialise restores it, so the
 * two are paired in that order.
 */
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Charting.Visuals.PointMarkers;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public sealed class TraceChannelResultWrapper : TraceResultContentItemWrapper, ITraceChannelResultWrapper
    {
        #region Fields
        /// <summary>
        /// Opaque near-white colour assigned as AxisBandsFill on every y axis built by GetNewAxis;
        /// the bands are drawn only when that axis is primary.
        /// </summary>
        public static readonly Color AxisBandsFillColor = Color.FromArgb(255, 250, 250, 250);

        /// <summary>
        /// Receives error log messages from the series, axis and modifier builders, and conversion
        /// warnings from CreateValues.
        /// </summary>
        private readonly IMessenger _messenger;
        private ITraceChannelResult _traceChannelResult;
        /// <summary>
        /// Holds the channel result while the wrapper is disposed: Dispose fills it and
        /// ReInitialise copies it back into TraceChannelResult.
        /// </summary>
        private ITraceChannelResult _traceChannelResultBackup;

        private bool _isPrimaryAxis;
        private bool _isXAxis;
        private bool _isCombined;
        /// <summary>
        /// Axis group the channel belongs to; SplitAxisCommand can execute only while this has a
        /// value.
        /// </summary>
        private uint? _axisGroupId ;

        private RelayCommand _removeCommand;
        private RelayCommand _editCommand ;
        private RelayCommand _setAsPrimaryAxisCommand;
        private RelayCommand _setAsXAxisCommand;
        private RelayCommand _splitAxisCommand;

        private ChangeComputedTraceChannelWizard _changeComputedTraceChannelWizard;
        private CustomTraceChannelWizard _customTraceChannelPopupWizard;

        private string _displayNameOverride;
        private string _axisTitle;
        #endregion
        #region Events

        /// <summary>
        /// Raised by SetAsPrimaryAxisCommand; this class never sets IsPrimaryAxis itself, so the
        /// flag changes only through the property from outside.
        /// </summary>
        public event EventHandler SetAsPrimaryAxis;

        /// <summary>
        /// Raised by SetAsXAxisCommand; as with the primary axis, IsXAxis is not changed here.
        /// </summary>
        public event EventHandler SetAsXAxis;

        /// <summary>
        /// Raised by SplitAxisCommand and also by InvokeEditCommand when the channel is combined,
        /// before an edit wizard opens.
        /// </summary>
        public event EventHandler SplitAxisGroup;

        /// <summary>
        /// Raised by RemoveCommand, which exists only for computed channels, with this wrapper as
        /// the payload.
        /// </summary>
        public event EventHandler<ObjectEventArgs<TraceChannelResultWrapper>> Remove;
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a <see cref="TraceChannelResultWrapper"/>, given a traceChannelResult
        /// </summary>
        public TraceChannelResultWrapper(IMessenger messenger, ITraceChannelResult traceChannelResult, TraceResultWrapper parent, Color color, ITranslationContainer translationContainer): base(translationContainer, parent, color)
        {
            _messenger = messenger;
            // Assigned first because CreateCommands reads IsComputedChannel and Init reads
            // TraceChannelResult.Values, which must not be null.
            TraceChannelResult = traceChannelResult;

            // Takes the parent's expanded state once, at construction time.
            IsExpanded = Parent.IsExpanded;
            IsVisible = true;
            // The setter returns early on an unchanged value, and the backing field already
            // defaults to false, so this line raises no notifications.
            IsCombined = false;

            CreateCommands();
            // Builds DataPoints and OrderedDataPoints from the channel values; no series can be
            // created before this has run.
            Init();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the axis group identifier.
        /// </summary>
        /// <value>The axis group identifier.</value>
        public uint? AxisGroupId
        {
            get { return _axisGroupId; }
            set
            {
                _axisGroupId = value;
                OnPropertyChanged(nameof(AxisGroupId));
                // SplitAxisCommand's CanExecute tests AxisGroupId.HasValue, so it is re-queried on
                // every change.
                SplitAxisCommand?.InvalidateCanExecute();
            }
        }

        public RelayCommand SetAsPrimaryAxisCommand
        {
            get { return _setAsPrimaryAxisCommand; }
            set
            {
                _setAsPrimaryAxisCommand = value;
                OnPropertyChanged(nameof(SetAsPrimaryAxisCommand));
            }
        }

        public RelayCommand SetAsXAxisCommand
        {
            get { return _setAsXAxisCommand; }
            set
            {
                _setAsXAxisCommand = value;
                OnPropertyChanged(nameof(SetAsXAxisCommand));
            }
        }

        public RelayCommand SplitAxisCommand
        {
            get { return _splitAxisCommand; }
            set
            {
                _splitAxisCommand = value;
                OnPropertyChanged(nameof(SplitAxisCommand));
            }
        }

        public RelayCommand RemoveCommand
        {
            get { return _removeCommand; }
            set
            {
                _removeCommand = value;
                OnPropertyChanged(nameof(RemoveCommand));
            }
        }

        /// <summary>
        /// Decides whether CreateCommands builds the Remove and Edit commands at all.
        /// </summary>
        public bool IsComputedChannel => TraceChannelResult is IComputedTraceChannelResult;

        public RelayCommand EditCommand
        {
            get { return _editCommand; }
            set
            {
                _editCommand = value;
                OnPropertyChanged(nameof(EditCommand));
            }
        }

        public override bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible == value)
                    return;

                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
                // Both command-visibility properties are derived, so they are re-raised here to
                // keep bindings in step.
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisibile));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisibile));

                // Notifies the base class's visibility listeners only after the new state and its
                // notifications are in place.
                InvokeVisibilityChanged();
            }
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public string Unit => TraceChannelResult?.Unit;

        /// <summary>
        /// Gets the physical unit definition.
        /// </summary>
        /// <value>The physical unit definition.</value>
        public PhysicalUnitDefinition PhysicalUnitDefinition => TraceChannelResult?.PhysicalUnitDefinition;

        public bool IsPrimaryAxis
        {
            get { return _isPrimaryAxis; }
            set
            {
                if (_isPrimaryAxis == value)
                    return;
                _isPrimaryAxis = value;

                OnPropertyChanged(nameof(IsPrimaryAxis));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisibile));

                // Remove and Edit are disabled for the primary axis, so their CanExecute is
                // re-queried whenever this flag changes.
                RemoveCommand?.InvalidateCanExecute();
                EditCommand?.InvalidateCanExecute();
            }
        }

        public bool IsXAxis
        {
            get { return _isXAxis; }
            set
            {
                if (_isXAxis == value)
                    return;
                _isXAxis = value;

                OnPropertyChanged(nameof(IsXAxis));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisibile));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisibile));

                // Same re-query as for the primary axis, because both commands are also disabled
                // for the X-axis channel.
                RemoveCommand?.InvalidateCanExecute();
                EditCommand?.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Offers "set as primary" only for a channel that is neither primary nor the X axis.
        /// </summary>
        public bool IsSetPrimaryAxisCommandVisibile => !IsPrimaryAxis && !IsXAxis;

        /// <summary>
        /// Offers splitting only for a visible, combined channel that is not the X axis;
        /// SplitAxisCommand additionally needs AxisGroupId.
        /// </summary>
        public bool IsSplitAxesCommandVisibile => IsVisible && !IsXAxis && IsCombined ;
        
        /// <summary>
        /// The override wins outright; otherwise the name gets the unit in brackets when the unit
        /// isn't blank, e.g. Name "Speed" and Unit "rpm" give "Speed [rpm]". With no channel result
        /// the concatenation gives an empty string.
        /// </summary>
        public override string DisplayName => DisplayNameOverride ?? TraceChannelResult?.Name + (!string.IsNullOrWhiteSpace(TraceChannelResult?.Unit) ? $" [{TraceChannelResult?.Unit}]" : string.Empty);

        public override int OrderIndex => 0;

        public string Name => TraceChannelResult?.Name;

        public string AxisTitle
        {
            get { return _axisTitle; }
            set
            {
                _axisTitle = value;
                OnPropertyChanged(nameof(AxisTitle));
            }
        }

        /// <summary>
        /// Gets the parameter address.
        /// </summary>
        /// <value>The parameter address.</value>
        public string ParameterAddress => TraceChannelResult?.ParameterAddress?.ToString() ?? string.Empty;

        /// <summary>
        /// Gets or sets the display name override.
        /// </summary>
        /// <value>The display name override.</value>
        public string DisplayNameOverride
        {
            get{return _displayNameOverride;}
            set
            {
                _displayNameOverride = value;
                OnPropertyChanged(nameof(DisplayNameOverride));
                // DisplayName is computed from the override, so it is raised as well.
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public ITraceChannelResult TraceChannelResult
        {
            get { return _traceChannelResult; }
            // Private so that only the constructor, Dispose and ReInitialise swap the underlying
            // result; it is null between Dispose and ReInitialise.
            private set
            {
                _traceChannelResult = value;
                OnPropertyChanged(nameof(TraceChannelResult));
            }
        }

        /// <summary>
        /// Gets the data points.
        /// </summary>
        /// <value>The data points.</value>
        public IReadOnlyList<KeyValuePair<int, IDataValue>> DataPoints { get; private set; }

        /// <summary>
        /// Order in which y values are fed into data series; the keys remain the original indices
        /// from DataPoints.
        /// </summary>
        public IReadOnlyList<KeyValuePair<int, IDataValue>> OrderedDataPoints { get; private set; }

        public bool IsCombined
        {
            get { return _isCombined; }
            set
            {
                if (_isCombined == value)
                    return;
                _isCombined = value;
                OnPropertyChanged(nameof(IsCombined));
                OnPropertyChanged(nameof(IsSetPrimaryAxisCommandVisibile));
                OnPropertyChanged(nameof(IsSplitAxesCommandVisibile));
                SplitAxisCommand?.InvalidateCanExecute();
                // SetAsXAxisCommand can execute only while the channel is not combined, so it is
                // re-queried together with SplitAxisCommand.
                SetAsXAxisCommand?.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Falls back to 0 when there is no channel result, for example after Dispose.
        /// </summary>
        public override int ChannelId => TraceChannelResult?.ChannelId ?? 0;

        /// <summary>
        /// Set as a side effect of GetNewLineSeries; the edit wizard callback renames its
        /// DataSeries.
        /// </summary>
        public IRenderableSeriesViewModel SeriesViewModel { get; set; }

        /// <summary>
        /// Set as a side effect of GetNewAxis; UpdateAxisHighlighting and the edit wizard callback
        /// modify it in place.
        /// </summary>
        public IAxisViewModel AxisViewModel { get; set; }

        /// <summary>
        /// Set as a side effect of GetNewAxisModifier.
        /// </summary>
        public IChartModifier AxisDragModifier { get; set; }
        #endregion Properties
        #region ChartObjectWrapper Implementation

        public override object Container => TraceChannelResult;
        #endregion

        /// <summary>
        /// Gets or sets the change computed trace channel wizard.
        /// </summary>
        /// <value>The change computed trace channel wizard.</value>
        public ChangeComputedTraceChannelWizard ChangeComputedTraceChannelWizard
        {
            get{ return _changeComputedTraceChannelWizard;}
            set
            {
                _changeComputedTraceChannelWizard = value;
                OnPropertyChanged(nameof(ChangeComputedTraceChannelWizard));
            }
        }

        /// <summary>
        /// Gets or sets the custom trace channel pop up wizard.
        /// </summary>
        /// <value>The custom trace channel pop up wizard.</value>
        public CustomTraceChannelWizard CustomTraceChannelPopupWizard
        {
            get { return _customTraceChannelPopupWizard;}
            set
            {
                _customTraceChannelPopupWizard = value;
                OnPropertyChanged(nameof(CustomTraceChannelPopupWizard));
            }
        }

        public override void Dispose()
        {
            base.Dispose();

            // Parks the result before clearing it so that ReInitialise can restore the same
            // object.
            _traceChannelResultBackup = TraceChannelResult;
            TraceChannelResult = null;

            // Only these two commands are cleared; ReInitialise recreates all commands through
            // CreateCommands.
            SetAsPrimaryAxisCommand = null;
            SetAsXAxisCommand = null;

            // An empty property name tells WPF bindings that every property changed, so they
            // reread the now-null values.
            OnPropertyChanged(string.Empty);
        }

        public override void ReInitialise()
        {
            base.ReInitialise();

            // DataPoints and OrderedDataPoints survive Dispose, so Init is not repeated here and
            // any earlier sort order is kept.
            TraceChannelResult = _traceChannelResultBackup;
            CreateCommands();
        }

        #region DataSeries

        /// <summary>
        /// Picks the storage type for x values from the first value's type and delegates to
        /// CreateDataSeries&lt;TType&gt;. Some types are stored in a wider type: bool goes to byte,
        /// byte to short, ushort to int, uint to long, ulong and float to double, and EnumEntry to
        /// its int index.
        /// </summary>
        public IDataSeries CreateDataSeries(IEnumerable<IDataValue> xValues, bool isXUnsorted = false)
        {
            // A null or empty x sequence yields a null type, so no branch matches and the method
            // returns null.
            var xValueDefinitionType = xValues?.FirstOrDefault()?.ValueType;

            if (xValueDefinitionType == typeof(bool))
                return CreateDataSeries<byte>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(byte))
                return CreateDataSeries<short>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(sbyte))
                return CreateDataSeries<sbyte>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(short))
                return CreateDataSeries<short>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(ushort))
                return CreateDataSeries<int>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(int))
                return CreateDataSeries<int>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(uint))
                return CreateDataSeries<long>(xValues,  isXUnsorted);
            if (xValueDefinitionType == typeof(long))
            {
                return CreateDataSeries<long>(xValues, isXUnsorted);
            }
            if (xValueDefinitionType == typeof(ulong))
            {
                return CreateDataSeries<double>(xValues, isXUnsorted);
            }

            if (xValueDefinitionType == typeof(float))
                return CreateDataSeries<double>(xValues, isXUnsorted);
            if (xValueDefinitionType == typeof(double))
                return CreateDataSeries<double>(xValues, isXUnsorted);

            if (xValueDefinitionType == typeof(EnumEntry))
                return CreateDataSeries<int>(xValues, isXUnsorted);

            // Any other x type, such as string, gives null, and GetNewLineSeries then assigns that
            // null as the series' DataSeries.
            return null;
        }

        public void SortByValues()
        {
            // Leaves the current order untouched when DataPoints is null or empty; the values are
            // compared with the default comparer for IDataValue, and OrderBy keeps equal values in
            // their original order.
            if (DataPoints?.Any() == true)
                OrderedDataPoints = DataPoints.OrderBy(x => x.Value).ToList();
        }

        public void SortByKeyArrayOrder(IEnumerable<int> orderArray)
        {
            Dictionary<int, IDataValue> dataDictionary;
            // ToDictionary throws on duplicate keys; the catch turns that into the fallback below.
            // Keys built by Init are 0..n-1 and therefore unique.
            try
            {
                dataDictionary = DataPoints.ToDictionary(x => x.Key, x => x.Value);
            }
            catch
            {
                dataDictionary = null;
            }

            // Fallback resets OrderedDataPoints to the original index order.
            if (dataDictionary == null)
            {
                OrderedDataPoints = DataPoints.ToList();
                return;
            }
            
            var sorted = new List<KeyValuePair<int, IDataValue>>();

            // Each index in orderArray pulls its value, e.g. DataPoints [(0,a),(1,b),(2,c)] with
            // order [2,0,1] gives [(2,c),(0,a),(1,b)]. Indices left out are dropped, repeated ones
            // repeat, and an unknown index throws KeyNotFoundException, which is not caught here.
            foreach (int index in orderArray)
                sorted.Add(new KeyValuePair<int, IDataValue>(index, dataDictionary[index]));


            OrderedDataPoints = sorted;
        }
        #endregion

        public LineRenderableSeriesViewModel GetNewLineSeries(ITraceResult traceResult, string xAxisId, string yAxisId)
        {
            try
            {
                // The X-axis channel gets a styled series with no DataSeries, and its YAxisId is
                // set to the x axis id.
                if (IsXAxis)
                {
                    return (LineRenderableSeriesViewModel)(SeriesViewModel = new LineRenderableSeriesViewModel
                    {
                        Stroke = Color,
                        AntiAliasing = true,
                        YAxisId = xAxisId,
                        SelectedPointMarker = new SquarePointMarker { Width = 5, Height = 5, Stroke = Color, StrokeThickness = 2 },
                        Tag = this,
                        StyleKey = "SeriesStyle"
                    });
                }
                // X values come from the trace's time channel and y values from OrderedDataPoints,
                // so both must line up point by point.
                var dataSeries = CreateDataSeries(traceResult.TimeChannel.Values);
                return (LineRenderableSeriesViewModel)(SeriesViewModel = new DrivesLineRenderableSeriesViewModel(TraceChannelResult.Unit)
                {
                    DataSeries = dataSeries,
                    Stroke = Color,
                    AntiAliasing = true,
                    SelectedPointMarker = new SquarePointMarker { Width = 5, Height = 5, Stroke = Color, StrokeThickness = 2 },
                    XAxisId = xAxisId,
                    YAxisId = yAxisId,
                    Tag = this,
                    StyleKey = "SeriesStyle"
                });
            }
            catch (Exception ex)
            {
                // If CreateDataSeries throws, SeriesViewModel is not reassigned. The failure is
                // logged with the display name and stack trace, and null is returned instead of
                // rethrowing.
                var errorMessage = $"{ex.GetType()}: Error during the creation of TraceResultWrapper: {DisplayName}\nStackTrace:{ex.StackTrace}";
                _messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                return null;
            }
        }

        /// <summary>
        /// Gets the new axis.
        /// </summary>
        /// <param name="xAxisId">The x axis id.</param>
        /// <param name="isLegendVisible">if set to <c>true</c> [is legend visible].</param>
        public IAxisViewModel GetNewAxis(string xAxisId, bool isLegendVisible = false)
        {
            try
            {
                // An X-axis channel yields a bottom, primary axis with gridlines that auto-ranges
                // once and uses the supplied id.
                if (IsXAxis)
                {
                    var xAxis = new NumericAxisViewModel
                    {
                        Id = xAxisId,
                        AxisAlignment = AxisAlignment.Bottom,
                        DrawMajorBands = false,
                        DrawMajorGridLines = true,
                        DrawMinorGridLines = false,
                        DrawMajorTicks = true,
                        AutoRange = AutoRange.Once,
                        IsPrimaryAxis = true,
                        BorderBrush = new System.Windows.Media.SolidColorBrush(Color),
                        BorderThickness = new Thickness(0, 1, 0, 0),
                        StyleKey = "YAxisStyle"
                    };

                    // Time channels get a label provider that formats ticks according to the
                    // parent's current trace mode.
                    if (TraceChannelResult is TimeTraceChannelResult)
                    {
                        xAxis.LabelProvider = new TimeChannelWrapperLabelProvider(this) { TraceMode = Parent.TraceMode };
                    }

                    return AxisViewModel = xAxis;
                }

                // The y axis id is a fresh GUID on every call, not one of the parameters, so it
                // differs each time the axis is rebuilt. Bands and major gridlines appear only on
                // the primary axis.
                var yAxis = new NumericAxisViewModel
                {
                    Id = Guid.NewGuid().ToString(),
                    AxisAlignment = AxisAlignment.Left,
                    DrawMajorBands = IsPrimaryAxis,
                    DrawMajorGridLines =IsPrimaryAxis,
                    DrawMinorGridLines = false,
                    IsPrimaryAxis = IsPrimaryAxis,
                    TickTextBrush = new System.Windows.Media.SolidColorBrush(Color),
                    BorderBrush = new System.Windows.Media.SolidColorBrush(Color),
                    BorderThickness = new Thickness(0, 0, 1, 0),
                    AxisBandsFill = AxisBandsFillColor,
                    StyleKey = "YAxisStyle"
                };

                var axisTickProviderAndLabelProvider = GetNewLabelProvider();

                // A null pair means no matching provider, and the axis keeps SciChart's default
                // label and tick providers.
                if (axisTickProviderAndLabelProvider != null)
                {
                    // Only enum channels return a tick provider; with it the axis steps in whole
                    // index units.
                    if (axisTickProviderAndLabelProvider.Item2 != null)
                    {
                        yAxis.TickProvider = axisTickProviderAndLabelProvider.Item2;
                        yAxis.MajorDelta = 1; //Because Enums
                    }
                    yAxis.LabelProvider = axisTickProviderAndLabelProvider.Item1;
                    // Enum axes switch to their own style key after the general one was set above.
                    if (axisTickProviderAndLabelProvider.Item1 is EnumEntryLabelProvider)
                    {
                        yAxis.StyleKey = "EnumEntryYAxisStyle";
                    }
                }

                return AxisViewModel = yAxis;
            }
            catch (Exception ex)
            {
                var errorMessage = $"{ex.GetType()}: Error during the creation of TraceResultWrapper: {DisplayName}\nStackTrace:{ex.StackTrace}";
                _messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                return null;
            }
        }

        /// <summary>
        /// Gets the new label provider.
        /// </summary>
        public Tuple<ILabelProvider, ITickProvider> GetNewLabelProvider()
        {
            // For enum channels the possible entries come from the first raw value. If that value
            // is not an EnumEntry or has no possibilities, no branch returns and the method ends
            // with null.
            if (TraceChannelResult?.DataTypeDefinition is IEnumDefinition)
            {
                var possiblities = (TraceChannelResult.RawValues.FirstOrDefault() as EnumEntry)?.Possibilities?.ToList();
                if (possiblities != null)
                {
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new EnumEntryLabelProvider(possiblities),
                         new EnumEntryTickProvider(possiblities)
                    );

                }
            }
            else
            {
                // Each numeric data type gets a label provider of the same type, carrying the
                // physical unit definition and unit, with no tick provider.
                if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(byte))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<byte>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(sbyte))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<sbyte>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(short))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<short>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(ushort))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<ushort>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(int))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<int>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(uint))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<uint>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(long))
                {
                    // Long values whose physical quantity equals the position quantity get a
                    // double label provider, matching CreateDataSeries<TType>, which stores such y
                    // values as double.
                    if (Equals(TraceChannelResult.PhysicalQuantity, TraceChannelResult.PhysicalQuantityPosition))
                        return new Tuple<ILabelProvider, ITickProvider>
                        (
                             new TraceChannelWrapperLabelProvider<double>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                             null
                        );

                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<long>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                }
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(ulong))
                {
                    // Same position rule for ulong values, again mirroring the y storage type
                    // chosen in CreateDataSeries<TType>.
                    if (Equals(TraceChannelResult.PhysicalQuantity, TraceChannelResult.PhysicalQuantityPosition))
                        return new Tuple<ILabelProvider, ITickProvider>
                        (
                             new TraceChannelWrapperLabelProvider<double>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                             null
                        );

                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<ulong>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                }
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(float))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<float>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
                else if (TraceChannelResult?.DataTypeDefinition?.Type == typeof(double))
                    return new Tuple<ILabelProvider, ITickProvider>
                    (
                         new TraceChannelWrapperLabelProvider<double>(TraceChannelResult.PhysicalUnitDefinition, TraceChannelResult.Unit),
                         null
                    );
            }

            // Reached for enum channels without possibilities, a missing channel result or type
            // definition, and types not listed, such as bool or string.
            return null;
        }

        public AxisDragModifierBase GetNewAxisModifier(string xAxisId, string yAxisId)
        {
            try
            {
                // X-axis channels drag the x axis by its id; all others drag their y axis.
                if (IsXAxis)
                {
                    return (AxisDragModifierBase)(AxisDragModifier = new XAxisDragModifier { AxisId = xAxisId, IsEnabled = true });
                }

                return (AxisDragModifierBase)(AxisDragModifier = new YAxisDragModifier { AxisId = yAxisId, IsEnabled = true });
            }
            catch (Exception ex)
            {
                var errorMessage = $"{ex.GetType()}: Error during the creation of TraceResultWrapper: {DisplayName}\nStackTrace:{ex.StackTrace}";
                _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                return null;
            }
        }

        /// <summary>
        /// Updates the axis highlighting.
        /// </summary>
        public void UpdateAxisHighlighting()
        {
            // Only numeric axes built by GetNewAxis are handled; nothing happens before an axis
            // exists.
            var axis = AxisViewModel as NumericAxisViewModel;

            if (axis == null)
                return;

            // X axes are skipped; their border is on the top edge, which this method does not
            // manage.
            if (IsXAxis)
                return;

            // A selected and visible channel gets a 2-pixel right border and bold labels;
            // otherwise it gets the 1-pixel border and normal weight that GetNewAxis sets.
            axis.BorderThickness = IsSelected && IsVisible ? new Thickness(0, 0, 2, 0) : new Thickness(0, 0, 1, 0);
            axis.FontWeight = IsSelected && IsVisible ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
        }

        protected override void InvokeSelectedChanged()
        {
            // Highlighting is updated before the base class raises the selection change, so
            // listeners see the restyled axis.
            UpdateAxisHighlighting();
            base.InvokeSelectedChanged();
        }
        #region Shadowed Series

        /// <summary>
        /// Converts wrapped values to TType, choosing the branch from the first element only; all
        /// later elements are assumed to have the same value type. An empty input gives an empty
        /// list. When metaData is given, each point gets an unselected PointMetadata tagged with
        /// its source IDataValue.
        /// </summary>
        private IList<TType> CreateValues<TType>(IEnumerable<IDataValue> valueWrappers, IList<IPointMetadata> metaData) where TType : IComparable
        {
            var values = new List<TType>();
            var first = valueWrappers.FirstOrDefault();

            if (first != null)
            {
                if (first.ValueType == typeof(EnumEntry))
                {
                    foreach (var valueWrapper in valueWrappers)
                    {
                        // The index is boxed and then unboxed to TType, which works only when
                        // TType is exactly the index's type; CreateDataSeries maps EnumEntry to
                        // int on both axes.
                        values.Add((TType)(object)((EnumEntry)valueWrapper.ObjectValue).Index);
                        metaData?.Add(new PointMetadata { IsSelected = false, Tag = valueWrapper });
                    }
                }
                else if (first.ValueType == typeof(bool))
                {
                    foreach (var valueWrapper in valueWrappers)
                    {
                        // True becomes 1 and false becomes 0 as a byte; the unboxing works because
                        // both type maps choose byte for bool.
                        var value = (bool)valueWrapper.ObjectValue ? (byte)1 : (byte) 0;
                        values.Add((TType)(object)value);
                        metaData?.Add(new PointMetadata { IsSelected = false, Tag = valueWrapper });
                    }
                }
                else if (first.ValueType != typeof(TType))
                {
                    foreach (var valueWrapper in valueWrappers)
                    {
                        //if value can not get converted to type, we don't create a value. Example: ReadOnlyString to double => not possible
                        var returnObj = Calculator.ConvertTo<TType>(valueWrapper.ObjectValue);

                        if (returnObj.Value)
                        {
                            values.Add(returnObj.Key);
                        }
                        else
                        {
                            // A default placeholder is added on failure so the value list keeps
                            // the same count as the input and as the metadata.
                            values.Add(default(TType));
                            _messenger?.Logger?.Warn("TraceChannelResultWrapper: CreateValues: Value not castable: " + valueWrapper + ". Source type = " + valueWrapper.ValueType + ", target type" + typeof(TType) + "!");
                        }
                        metaData?.Add(new PointMetadata { IsSelected = false, Tag = valueWrapper });
                    }
                }
                else
                {
                    foreach (var valueWrapper in valueWrappers)
                    {
                        // Types match exactly, so a plain unbox suffices.
                        values.Add((TType)(object)valueWrapper.ObjectValue);
                        metaData?.Add(new PointMetadata { IsSelected = false, Tag = valueWrapper });
                    }
                }
            }

            return values;
        }

        private void Init()
        {
            var dataPoints = new List<KeyValuePair<int, IDataValue>>();
            // Values are materialised once and keyed by position, e.g. values [a,b] give
            // [(0,a),(1,b)].
            var list = TraceChannelResult.Values.ToList();
            for (var i = 0; i < list.Count; i++)
                dataPoints.Add(new KeyValuePair<int, IDataValue>(i, list[i]));
            DataPoints = dataPoints;
            // A separate list, so the sort methods replace OrderedDataPoints without touching
            // DataPoints.
            OrderedDataPoints = DataPoints.ToList();
        }
        #endregion

        #region Commands

        private void CreateCommands()
        {
            SetAsPrimaryAxisCommand = new RelayCommand((o) => { InvokeSetAsPrimaryAxis(); });
            // Setting the X axis is blocked while the channel is combined; IsCombined's setter
            // re-queries this.
            SetAsXAxisCommand = new RelayCommand((o) => { InvokeSetAsXAxisCommand(); }, () => !IsCombined);
            SplitAxisCommand = new RelayCommand(InvokeSplitAxisCommand, () => AxisGroupId.HasValue);
            // Non-computed channels get no Remove or Edit command; these stay null unless set from
            // outside.
            if (this.IsComputedChannel)
            {
                // Remove and Edit are both unavailable for the X axis and the primary axis, whose
                // setters re-query them.
                RemoveCommand = new RelayCommand((o) => { InvokeRemoveCommand(); }, () => IsComputedChannel && !IsXAxis && !IsPrimaryAxis);

                EditCommand = new RelayCommand((o) => { InvokeEditCommand(); }, () => !IsXAxis && !IsPrimaryAxis);
            }
        }

        private void InvokeEditCommand()
        {
            var computedChannel = TraceChannelResult as IComputedTraceChannelResult;
            if (computedChannel == null)
                return;

            // A combined channel is split out of its axis group first, by raising SplitAxisGroup,
            // before editing.
            if (IsCombined)
            {
                InvokeSplitAxisCommand(this);
            }

            // User-defined computed channels open the custom wizard with the parent's trace result
            // and all sibling channel wrappers; others open the change wizard.
            if (computedChannel.MetaInfos.ContainsKey(MetaInfoType.UserDefined))
            {
                CustomTraceChannelPopupWizard = new CustomTraceChannelWizard(Parent?.Messenger, Parent?.TraceResult, Parent?.ContentItems.Where(x => x is ITraceChannelResultWrapper).Cast<ITraceChannelResultWrapper>(), this);
                CustomTraceChannelPopupWizard.ShowWizard = true;
            }
            else
            {
                // The callback passed to the wizard refreshes the axis title, series name and unit
                // override on already-built chart objects, then raises the name and unit
                // properties so bindings update.
                ChangeComputedTraceChannelWizard = new ChangeComputedTraceChannelWizard(() =>
                {
                    // Chart objects are touched only if an axis was already built for this
                    // channel.
                    if (AxisViewModel != null)
                    {
                        AxisViewModel.AxisTitle = DisplayName;
                        SeriesViewModel.DataSeries.SeriesName = TraceChannelResult?.Name.Trim();
                        (AxisViewModel.LabelProvider as ExponentialLabelProvider)?.SetUnitOverride(TraceChannelResult?.Unit);
                    }
                    OnPropertyChanged(nameof(DisplayName));
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(Unit));
                }, computedChannel);
                ChangeComputedTraceChannelWizard.ShowWizard = true;
            }
        }


        private void InvokeRemoveCommand()
        {
            // Repeats the computed-channel check from the command's CanExecute, so the event is
            // raised only for computed channels.
            if (TraceChannelResult is IComputedTraceChannelResult == false)
                return;

            Remove?.Invoke(this, new ObjectEventArgs<TraceChannelResultWrapper>(this));
        }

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


        #endregion


        #region XY DataSeries Methods

        private IDataSeries CreateDataSeries<TType>(IEnumerable<IDataValue> xValues, bool isXUnsorted = false) where TType : IComparable
        {
            // The y storage type follows the channel's value type; the TType chosen by the caller
            // applies only to x.
            var yValueDefinitionType = TraceChannelResult?.ValueType;

            // Y values are taken in OrderedDataPoints order, so any earlier sort determines the
            // plotted sequence.
            var yTraceDataValues = OrderedDataPoints.Select(x => x.Value).ToList();

            // Bool y values are stored as byte 0 or 1, matching the conversion in CreateValues.
            if (yValueDefinitionType == typeof(bool))
                return CreateXyDataSeries<TType, byte>(xValues, yTraceDataValues,  isXUnsorted);
            if (yValueDefinitionType == typeof(byte))
                return CreateXyDataSeries<TType, byte>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(sbyte))
                return CreateXyDataSeries<TType, sbyte>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(short))
                return CreateXyDataSeries<TType, short>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(ushort))
                return CreateXyDataSeries<TType, ushort>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(int))
                return CreateXyDataSeries<TType, int>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(uint))
                return CreateXyDataSeries<TType, uint>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(long))
            {
                // Position quantities are stored as double rather than long.
                if (Equals(TraceChannelResult.PhysicalQuantity, TraceChannelResult.PhysicalQuantityPosition))
                    return CreateXyDataSeries<TType, double>(xValues, yTraceDataValues, isXUnsorted);

                return CreateXyDataSeries<TType, long>(xValues, yTraceDataValues, isXUnsorted);
            }
            if (yValueDefinitionType == typeof(ulong))
            {
                if (Equals(TraceChannelResult.PhysicalQuantity, TraceChannelResult.PhysicalQuantityPosition))
                    return CreateXyDataSeries<TType, double>(xValues, yTraceDataValues, isXUnsorted);

                return CreateXyDataSeries<TType, ulong>(xValues, yTraceDataValues, isXUnsorted);
            }

            if (yValueDefinitionType == typeof(float))
                return CreateXyDataSeries<TType, float>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(double))
                return CreateXyDataSeries<TType, double>(xValues, yTraceDataValues, isXUnsorted);
            if (yValueDefinitionType == typeof(string))
                return CreateXyDataSeries<TType, string>(xValues, yTraceDataValues, isXUnsorted);
            // Enum y values are plotted by their int index; GetNewLabelProvider supplies matching
            // enum labels and ticks.
            if (yValueDefinitionType == typeof(EnumEntry))
                return CreateXyDataSeries<TType, int>(xValues, yTraceDataValues, isXUnsorted);

            // Unsupported y types give null, the same as an unsupported x type.
            return null;
        }

        private IDataSeries CreateXyDataSeries<TTypeX, TTypeY>(IEnumerable<IDataValue> xTraceDataValues, IEnumerable<IDataValue> yTraceDataValues, bool isXUnsorted = false) where TTypeX : IComparable where TTypeY : IComparable
        {
            // The series name is "address name" trimmed, e.g. a null address and the name "Speed"
            // give "Speed".
            var name = string.Format("{0} {1}", TraceChannelResult?.ParameterAddress, TraceChannelResult?.Name).Trim();

            // AcceptsUnsortedData lets SciChart take x values that are not ascending when the
            // caller says so.
            var dataSeries = new XyDataSeries<TTypeX, TTypeY>
            {
                SeriesName = name,
                AcceptsUnsortedData = isXUnsorted
            };

            var metadata = new List<IPointMetadata>();
            // Suspending updates batches the append into a single change notification.
            using (dataSeries.SuspendUpdates())
            {
                // Only y values carry metadata, so each point's metadata points back to its y
                // IDataValue.
                var xValues = CreateValues<TTypeX>(xTraceDataValues, null);
                var yValues = CreateValues<TTypeY>(yTraceDataValues, metadata);

                dataSeries.Append(xValues, yValues, metadata);
            }
            return dataSeries;
        }
        #endregion
    }
}
