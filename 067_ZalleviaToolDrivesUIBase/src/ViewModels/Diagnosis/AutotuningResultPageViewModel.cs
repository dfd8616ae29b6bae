/*
 * Backs a page that shows an autotuning result as two charts, magnitude in dB and phase in
 * degrees, both over frequency in Hz, and exports them as CSV or PNG. The read command asks the
 * logic request object to read the result from the device. The result comes back as an
 * AutotuningResultSet messenger message to OnAutotuningResultSet, which wraps it, builds one line
 * series per chart and swaps the bound collections in on the dispatcher. IsDataLoaded is the
 * central switch: setting it links or unlinks the charts, applies the remembered grid and tooltip
 * button states and refreshes whether the commands can execute. SuspendAsync parks the chart
 * collections in backup lists, and ResumeAsync restores them or falls back to empty charts with a
 * "no data" text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.SuiteUI.Contract.ApplicationServices.HostDialogService.Types;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    public class AutotuningResultPageViewModel : BasePageViewModel
    {
        #region private fields

        /// <summary>
        /// Assigned only in OnAutotuningResultSet; ResumeAsync treats its non-null state as "data
        /// loaded", and both exports read the result from it.
        /// </summary>
        private AutotuningResultWrapper _autotuningResultWrapper;

        /// <summary>
        /// Bound chart collections are replaced as whole instances when new data arrives, so the
        /// view gets one property change instead of many collection changes.
        /// </summary>
        private ObservableCollection<IRenderableSeriesViewModel> _frequencyResponseSeries;

        private ObservableCollection<IRenderableSeriesViewModel> _phaseResponseSeries;

        private ObservableCollection<IAnnotationViewModel> _frequencyAnnotations;

        private ObservableCollection<IAnnotationViewModel> _phaseAnnotations;

        private bool _isDataLoaded;

        /// <summary>
        /// Reset before each new result, so the frequency series always takes the first colour from
        /// Next() and the phase series the second.
        /// </summary>
        private readonly ColorPicker _colorPicker;

        private string _phaseYAxisId;

        private string _phaseXAxisId;

        private string _frequencyYAxisId;

        private string _frequencyXAxisId;

        private bool _showGrid;

        private RelayCommand _readDataCommand;

        private RelayCommand _exportAsCsvCommand;

        private bool _areChartsLinked;

        /// <summary>
        /// The four backup lists are filled by SuspendAsync while the bound collections are nulled,
        /// and ResumeAsync reads them to rebuild fresh observable collections.
        /// </summary>
        private List<IRenderableSeriesViewModel> _frequencyResponseSeriesBackup;

        private List<IRenderableSeriesViewModel> _phaseResponseSeriesBackup;

        private List<IAnnotationViewModel> _frequencyAnnotationsBackup;

        private List<IAnnotationViewModel> _phaseAnnotationsBackup;

        /// <summary>
        /// The two X ranges mirror each other while AreChartsLinked is true; the Y ranges are
        /// always independent.
        /// </summary>
        private IRange _frequencyXVisibleRange;

        private IRange _frequencyYVisibleRange;

        private IRange _phaseXVisibleRange;

        private IRange _phaseYVisibleRange;

        private Brush _defaultColorBrush;

        private string _phaseYAxisTitle;

        private string _frequencyYAxisTitle;

        private string _xAxisTitle;

        private bool _isDataLoading;

        /// <summary>
        /// The two event group names are both "SharedGroup" while the charts are linked and differ
        /// otherwise; see AreChartsLinked.
        /// </summary>
        private string _frequencyEventGroupName;

        private string _phaseEventGroupName;

        /// <summary>
        /// The button states are stored even while no data is loaded and are only applied to
        /// ShowGrid and ShowTooltip once IsDataLoaded is true.
        /// </summary>
        private bool _showGridButtonState;

        private bool _showTooltip;

        private bool _showTooltipButtonState;

        private RelayCommand _exportAsImageCommand;

        private NumericLabelProvider _frequencyLabelProvider;

        #endregion

        /// <summary>
        /// Raised on the dispatcher right after the new series collections are assigned and
        /// IsDataLoaded becomes true.
        /// </summary>
        public event EventHandler DataAdded;

        /// <summary>
        /// The axis ids set here are copied onto every series and annotation built later, so each
        /// series and annotation binds to the axis that carries the same id.
        /// </summary>
        public AutotuningResultPageViewModel()
        {
            _colorPicker = new ColorPicker();

            DefaultColorBrush = new SolidColorBrush(_colorPicker.DefaultColor);

            FrequencyXAxisId = "FrequencyXAxis";
            FrequencyYAxisId = "FrequencyYAxis";
            PhaseXAxisId = "PhaseXAxis";
            PhaseYAxisId = "PhaseYAxis";

            XAxisTitle = Translation.FrequencyText + " [Hz]";
            FrequencyYAxisTitle = Translation.MagnitudeText + " [dB]";
            PhaseYAxisTitle = Translation.PhaseText + " [°]";
            FrequencyLabelProvider = new ExponentialLabelProvider("Hz");

            FrequencyEventGroupName = "SharedGroup";
            PhaseEventGroupName = "SharedGroup";

            // _isDataLoaded already defaults to false, so this assignment returns early and does
            // not cascade. ShowGridButtonState = false then leaves ShowGrid true, because the
            // button state is only applied while data is loaded: the empty chart keeps its grid
            // while the button shows off.
            IsDataLoaded = false;
            ShowGrid = true;
            ShowGridButtonState = false;
            ShowTooltipButtonState = false;
            ShowTooltip = false;
            AreChartsLinked = false;
            IsDataLoading = false;
        }

        #region binding properties

        /// <summary>
        /// Event Group Name for Frequency Event Group Name
        /// </summary>
        public string FrequencyEventGroupName
        {
            get { return _frequencyEventGroupName; }
            set
            {
                _frequencyEventGroupName = value;
                OnPropertyChanged(nameof(FrequencyEventGroupName));
            }
        }

        /// <summary>
        /// Event Group name for Phase Event Group Name
        /// </summary>
        public string PhaseEventGroupName
        {
            get { return _phaseEventGroupName; }
            set
            {
                _phaseEventGroupName = value;
                OnPropertyChanged(nameof(PhaseEventGroupName));
            }
        }

        /// <summary>
        /// Phase YAxis Title text
        /// </summary>
        public string PhaseYAxisTitle
        {
            get { return _phaseYAxisTitle; }
            set
            {
                _phaseYAxisTitle = value;
                OnPropertyChanged(nameof(PhaseYAxisTitle));
            }
        }

        /// <summary>
        /// Frequency YAxis Title Text
        /// </summary>
        public string FrequencyYAxisTitle
        {
            get { return _frequencyYAxisTitle; }
            set
            {
                _frequencyYAxisTitle = value;
                OnPropertyChanged(nameof(FrequencyYAxisTitle));
            }
        }

        /// <summary>
        /// X-Axis Title Text
        /// </summary>
        public string XAxisTitle
        {
            get { return _xAxisTitle; }
            set
            {
                _xAxisTitle = value;
                OnPropertyChanged(nameof(XAxisTitle));
            }
        }

        /// <summary>
        ///     Gets or sets the default color brush.
        /// </summary>
        public Brush DefaultColorBrush
        {
            get { return _defaultColorBrush; }
            set
            {
                _defaultColorBrush = value;
                OnPropertyChanged(nameof(DefaultColorBrush));
            }
        }

        /// <summary>
        ///     Gets the chart series FrequencyResponse
        /// </summary>
        public ObservableCollection<IRenderableSeriesViewModel> FrequencyResponseSeries
        {
            get { return _frequencyResponseSeries; }
            set
            {
                _frequencyResponseSeries = value;
                OnPropertyChanged(nameof(FrequencyResponseSeries));
            }
        }

        /// <summary>
        ///     Gets the chart series PhaseResponse
        /// </summary>
        public ObservableCollection<IRenderableSeriesViewModel> PhaseResponseSeries
        {
            get { return _phaseResponseSeries; }
            set
            {
                _phaseResponseSeries = value;
                OnPropertyChanged(nameof(PhaseResponseSeries));
            }
        }

        /// <summary>
        ///     Gets the frequency chart annotations.
        /// </summary>
        public ObservableCollection<IAnnotationViewModel> FrequencyAnnotations
        {
            get { return _frequencyAnnotations; }
            set
            {
                _frequencyAnnotations = value;
                OnPropertyChanged(nameof(FrequencyAnnotations));
            }
        }

        /// <summary>
        ///     Gets the phase chart annotations.
        /// </summary>
        public ObservableCollection<IAnnotationViewModel> PhaseAnnotations
        {
            get { return _phaseAnnotations; }
            set
            {
                _phaseAnnotations = value;
                OnPropertyChanged(nameof(PhaseAnnotations));
            }
        }

        /// <summary>
        ///     Gets or Sets if data is loaded
        /// </summary>
        public bool IsDataLoaded
        {
            get
            {
                return _isDataLoaded;
            }
            set
            {
                // The guard keeps a repeated value from re-running the link, grid and tooltip
                // cascade below.
                if (_isDataLoaded == value)
                {
                    return;
                }

                // The field is written before the cascade, so the ShowGridButtonState and
                // ShowTooltipButtonState setters below already see the new IsDataLoaded value.
                _isDataLoaded = value;
                AreChartsLinked = value;    // Call single property to raise charts link status update
                // With value true the grid follows the button, which is set on. With value false
                // the button turns off but ShowGrid keeps its last value, because IsDataLoaded is
                // already false.
                ShowGridButtonState = value;    // Call single property to raise grid visibility and load status update
                // Reassigning the stored state to itself lets ShowTooltip catch up with a button
                // choice made while no data was loaded. When unloading, ShowTooltip stays
                // unchanged.
                ShowTooltipButtonState = _showTooltipButtonState;
                OnPropertyChanged(nameof(IsDataLoaded));
                // The export commands depend on IsDataLoaded, so their CanExecute must be
                // refreshed after every change.
                RaiseCanExecutes();
            }
        }

        /// <summary>
        ///     Gets the the Phase Y-Axis id.
        /// </summary>
        public string PhaseYAxisId
        {
            get { return _phaseYAxisId; }
            set
            {
                _phaseYAxisId = value;
                OnPropertyChanged(nameof(PhaseYAxisId));
            }
        }

        /// <summary>
        ///     Gets the Phase X-Axis id.
        /// </summary>
        public string PhaseXAxisId
        {
            get { return _phaseXAxisId; }
            set
            {
                _phaseXAxisId = value;
                OnPropertyChanged(nameof(PhaseXAxisId));
            }
        }

        /// <summary>
        ///     Gets the Frequency Y-Axis id.
        /// </summary>
        public string FrequencyYAxisId
        {
            get { return _frequencyYAxisId; }
            set
            {
                _frequencyYAxisId = value;
                OnPropertyChanged(nameof(FrequencyYAxisId));
            }
        }

        /// <summary>
        ///     Gets the frequency X-Axis id.
        /// </summary>
        public string FrequencyXAxisId
        {
            get { return _frequencyXAxisId; }
            set
            {
                _frequencyXAxisId = value;
                OnPropertyChanged(nameof(FrequencyXAxisId));
            }
        }

        /// <summary>
        ///     Gets or Sets the Frequency X-Axis visible range.
        /// </summary>
        public IRange FrequencyXVisibleRange
        {
            get { return _frequencyXVisibleRange; }
            set
            {
                // This guard ends the mutual update between the linked X ranges. Setting
                // FrequencyXVisibleRange = r stores r and sets PhaseXVisibleRange = r, which sets
                // FrequencyXVisibleRange = r again; that call finds the value equal and returns,
                // and then both properties raise their change once.
                if (Equals(_frequencyXVisibleRange, value))
                {
                    return;
                }

                _frequencyXVisibleRange = value;

                // While the charts are linked, zooming or panning the frequency X axis moves the
                // phase X axis by the same range.
                if (AreChartsLinked)
                {
                    PhaseXVisibleRange = value;
                }

                OnPropertyChanged(nameof(FrequencyXVisibleRange));
            }
        }

        /// <summary>
        ///     Gets or sets the Frequency Y-Axis visible range.
        /// </summary>
        public IRange FrequencyYVisibleRange
        {
            get { return _frequencyYVisibleRange; }
            set
            {
                _frequencyYVisibleRange = value;
                OnPropertyChanged(nameof(FrequencyYVisibleRange));
            }
        }

        /// <summary>
        ///     Gets or sets the Phase X-Axis visible range.
        /// </summary>
        public IRange PhaseXVisibleRange
        {
            get { return _phaseXVisibleRange; }
            set
            {
                if (Equals(_phaseXVisibleRange, value))
                {
                    return;
                }

                _phaseXVisibleRange = value;

                // This is the phase-side half of the X-range link; the Equals guard above stops
                // the call coming back.
                if (AreChartsLinked)
                {
                    FrequencyXVisibleRange = value;
                }

                OnPropertyChanged(nameof(PhaseXVisibleRange));
            }
        }

        /// <summary>
        ///     Gets or sets the Phase Y-Axis visible range.
        /// </summary>
        public IRange PhaseYVisibleRange
        {
            get { return _phaseYVisibleRange; }
            set
            {
                _phaseYVisibleRange = value;
                OnPropertyChanged(nameof(PhaseYVisibleRange));
            }
        }

        /// <summary>
        ///     Gets true if Gridlines needs to be enabled, false if not.
        /// </summary>
        public bool ShowGrid
        {
            get { return _showGrid; }
            set
            {
                _showGrid = value;
                OnPropertyChanged(nameof(ShowGrid));
            }
        }

        /// <summary>
        ///     Gets or Sets Show Grid button state
        /// </summary>
        public bool ShowGridButtonState
        {
            get { return _showGridButtonState; }
            set
            {
                // The button state is always stored, but it only drives the visible grid while
                // data is loaded; IsDataLoaded reapplies it when it becomes true.
                if (IsDataLoaded)
                {
                    ShowGrid = value;
                }
                _showGridButtonState = value;
                OnPropertyChanged(nameof(ShowGridButtonState));
            }
        }

        /// <summary>
        ///     Gets true if tooltip will be shown, false if not.
        /// </summary>
        public bool ShowTooltip
        {
            get { return _showTooltip; }
            set
            {
                _showTooltip = value;
                OnPropertyChanged(nameof(ShowTooltip));
            }
        }

        /// <summary>
        ///     Gets or Sets Show Tooltip button state
        /// </summary>
        public bool ShowTooltipButtonState
        {
            get { return _showTooltipButtonState; }
            set
            {
                // This works like ShowGridButtonState: the tooltip only follows the button while
                // data is loaded.
                if (IsDataLoaded)
                {
                    ShowTooltip = value;
                }
                _showTooltipButtonState = value;
                OnPropertyChanged(nameof(ShowTooltipButtonState));
            }
        }

        /// <summary>
        ///     Gets whether the charts are linked or not.
        /// </summary>
        public bool AreChartsLinked
        {
            get { return _areChartsLinked; }
            set
            {
                // Besides switching the event group names, the stored flag decides whether the two
                // X visible-range setters copy their value to each other.
                _areChartsLinked = value;
                if (value)
                {
                    // When linked, both charts get the same group name, so chart modifiers bound
                    // to these names can act on both charts together. When unlinked, each chart
                    // gets its own name.
                    FrequencyEventGroupName = "SharedGroup";
                    PhaseEventGroupName = "SharedGroup";
                }
                else
                {
                    FrequencyEventGroupName = "FrequencyEventGroup";
                    PhaseEventGroupName = "PhaseEventGroupGroup";
                }
                OnPropertyChanged(nameof(AreChartsLinked));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating wether the data is currently beeing loaded from device
        /// </summary>
        public bool IsDataLoading
        {
            get
            {
                return _isDataLoading;
            }
            set
            {
                // Set true by OnReadDataCommand and reset only by OnAutotuningResultSet when a
                // message arrives while the page is displayed.
                _isDataLoading = value;
                OnPropertyChanged(nameof(IsDataLoading));
            }
        }

        /// <summary>
        ///     Gets the read data command.
        /// </summary>        
        public RelayCommand ReadDataCommand
        {
            get { return _readDataCommand; }
            set
            {
                _readDataCommand = value;
                OnPropertyChanged(nameof(ReadDataCommand));
            }
        }

        /// <summary>
        ///     Gets the export as csv command.
        /// </summary>        
        public RelayCommand ExportAsCsvCommand
        {
            get { return _exportAsCsvCommand; }
            set
            {
                _exportAsCsvCommand = value;
                OnPropertyChanged(nameof(ExportAsCsvCommand));
            }
        }

        /// <summary>
        ///     Gets the export as image command.
        /// </summary>        
        public RelayCommand ExportAsImageCommand
        {
            get { return _exportAsImageCommand; }
            set
            {
                _exportAsImageCommand = value;
                OnPropertyChanged(nameof(ExportAsImageCommand));
            }
        }

        /// <summary>
        ///     Gets or sets the frequency custom label provider
        /// </summary>
        public NumericLabelProvider FrequencyLabelProvider
        {
            get { return _frequencyLabelProvider; }
            set
            {
                _frequencyLabelProvider = value;
                OnPropertyChanged(nameof(FrequencyLabelProvider));
            }
        }

        #endregion

        #region BasePageViewModel

        /// <summary>
        /// This subscription is the only way result data reaches the page; DeregisterMessenger
        /// removes the same handler before calling the base.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register<DataMessageArgs<IAutotuningResult>>(
                MessageTypeDefines.AutotuningResultSet,
                OnAutotuningResultSet);
        }

        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<DataMessageArgs<IAutotuningResult>>(
                MessageTypeDefines.AutotuningResultSet,
                OnAutotuningResultSet);

            base.DeregisterMessenger();
        }

        /// <summary>
        /// These overrides, down to ActiveRoleChanged, are left empty because the page reacts to
        /// none of these base notifications; its data arrives only through the messenger.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        /// <summary>
        /// On the dispatcher, copies of the bound collections go into the backups. The bound
        /// collections and the read and CSV commands are then nulled, so the charts let go of their
        /// series while the page is suspended. Without a current dispatcher nothing is backed up or
        /// cleared.
        /// </summary>
        protected override void SuspendAsync()
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                // ToList on a null collection yields a null backup through the null-conditional,
                // which ResumeAsync treats as "no data".
                _frequencyResponseSeriesBackup = FrequencyResponseSeries?.ToList();
                _phaseResponseSeriesBackup = PhaseResponseSeries?.ToList();
                _frequencyAnnotationsBackup = FrequencyAnnotations?.ToList();
                _phaseAnnotationsBackup = PhaseAnnotations?.ToList();

                FrequencyResponseSeries = null;
                PhaseResponseSeries = null;
                FrequencyAnnotations = null;
                PhaseAnnotations = null;
                ReadDataCommand = null;
                ExportAsCsvCommand = null;
            });
        }

        /// <summary>
        /// Rebuilds the page on the dispatcher. After a suspend with data shown, all four backups
        /// are set, so the charts are restored and IsDataLoaded stays true. On a first resume after
        /// construction, the wrapper and the backups are null, so IsDataLoaded is false and
        /// InitEmptyCharts draws the placeholder charts.
        /// </summary>
        protected override void ResumeAsync()
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                IsDataLoaded = _autotuningResultWrapper != null;
                // The commands are recreated here because SuspendAsync nulled the read and CSV
                // commands.
                CreateCommands();

                // Any one missing backup is enough to mark the page as not loaded, which leads to
                // InitEmptyCharts below.
                if (_frequencyResponseSeriesBackup != null)
                {
                    FrequencyResponseSeries = new ObservableCollection<IRenderableSeriesViewModel>(_frequencyResponseSeriesBackup);
                }
                else
                {
                    IsDataLoaded = false;
                }

                if (_phaseResponseSeriesBackup != null)
                {
                    PhaseResponseSeries = new ObservableCollection<IRenderableSeriesViewModel>(_phaseResponseSeriesBackup);
                }
                else
                {
                    IsDataLoaded = false;
                }

                if (_frequencyAnnotationsBackup != null)
                {
                    FrequencyAnnotations = new ObservableCollection<IAnnotationViewModel>(_frequencyAnnotationsBackup);
                }
                else
                {
                    IsDataLoaded = false;
                }

                if (_phaseAnnotationsBackup != null)
                {
                    PhaseAnnotations = new ObservableCollection<IAnnotationViewModel>(_phaseAnnotationsBackup);
                }
                else
                {
                    IsDataLoaded = false;
                }

                // Empty charts replace only the visible ranges and the annotations, and
                // InitEmptyCharts sets IsDataLoaded false again, leaving the exports disabled.
                if (!IsDataLoaded)
                {
                    InitEmptyCharts();
                }
            });
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// The read command can only execute while online, so a change in online state must refresh
        /// CanExecute.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            RaiseCanExecutes();
        }

        #endregion

        #region BaseDriveDataPageViewModel

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        #endregion

        #region command implementation

        /// <summary>
        /// Read is enabled only while online, and both exports only while data is loaded. The image
        /// export takes the command parameter from the view, which must be the two chart surfaces.
        /// </summary>
        private void CreateCommands()
        {
            ReadDataCommand = new RelayCommand(
                o => { OnReadDataCommand(); },
                () => IsOnline);
            ExportAsCsvCommand = new RelayCommand(
                o => { OnExportAsCsvAsync(); },
                () => IsDataLoaded);
            ExportAsImageCommand = new RelayCommand(
                OnExportAsImageAsync,
                () => IsDataLoaded);

            RaiseCanExecutes();
        }

        /// <summary>
        /// The null-conditional calls allow this to run while SuspendAsync has nulled some
        /// commands.
        /// </summary>
        private void RaiseCanExecutes()
        {
            ReadDataCommand?.InvalidateCanExecute();
            ExportAsCsvCommand?.InvalidateCanExecute();
            ExportAsImageCommand?.InvalidateCanExecute();
        }
                
        /// <summary>
        /// Builds the placeholder state shown when there is no result. X is fixed to 1..1000 and Y
        /// to -1..1 because there is no data to derive ranges from, and each chart gets a centred
        /// text annotation.
        /// </summary>
        private void InitEmptyCharts()
        {
            var frequencyAnnotations = new ObservableCollection<IAnnotationViewModel>();
            var phaseAnnotations = new ObservableCollection<IAnnotationViewModel>();

            FrequencyXVisibleRange = new DoubleRange(1d, 1000d);
            FrequencyYVisibleRange = new DoubleRange(-1d, 1d);
            PhaseXVisibleRange = new DoubleRange(1d, 1000d);
            PhaseYVisibleRange = new DoubleRange(-1d, 1d);

            // NoTraceDataText
            TextAnnotationViewModel noTraceData = new TextAnnotationViewModel
            {
                AnnotationCanvas = AnnotationCanvas.RenderableSeries,
                CoordinateMode = AnnotationCoordinateMode.Relative,
                HorizontalAnchorPoint = HorizontalAnchorPoint.Center,
                VerticalAnchorPoint = VerticalAnchorPoint.Center,
                X1 = 0.5,
                Y1 = 0.5,
                XAxisId = FrequencyXAxisId,
                YAxisId = FrequencyYAxisId,
                Text = Translation.NoAutotuningResultDataText,
                StyleKey = "NoDataTextAnnotationStyle",
            };
            frequencyAnnotations.Add(noTraceData);

            noTraceData = new TextAnnotationViewModel
            {
                AnnotationCanvas = AnnotationCanvas.RenderableSeries,
                CoordinateMode = AnnotationCoordinateMode.Relative,
                HorizontalAnchorPoint = HorizontalAnchorPoint.Center,
                VerticalAnchorPoint = VerticalAnchorPoint.Center,
                X1 = 0.5,
                Y1 = 0.5,
                XAxisId = PhaseXAxisId,
                YAxisId = PhaseYAxisId,
                Text = Translation.NoAutotuningResultDataText,
                StyleKey = "NoDataTextAnnotationStyle",
            };
            phaseAnnotations.Add(noTraceData);

            // Both annotation collections are assigned as new instances, which also drops any
            // annotations left over from earlier.
            FrequencyAnnotations = frequencyAnnotations;
            PhaseAnnotations = phaseAnnotations;
            // Setting this last unlinks the charts and keeps the export commands disabled.
            IsDataLoaded = false;
        }
                
        private void OnReadDataCommand()
        {
            // Nothing happens when the delegate is missing or returns null, and then IsDataLoading
            // stays false.
            if (LogicRequestDelegate?.Invoke() is { } logicRequest)
            {
                // The loading flag is set before the asynchronous read starts; it is cleared when
                // the result message arrives.
                IsDataLoading = true;
                LogicRequestDelegate?.Invoke()?.ReadAutotuningResultFromDeviceAsync();
            }
        }

        private void OnAutotuningResultSet(DataMessageArgs<IAutotuningResult> obj)
        {
            // Results that arrive while the page is hidden are dropped entirely, so IsDataLoading
            // keeps its value and the charts keep their content.
            if (!IsDisplayed)
            {
                return;
            }

            IsDataLoading = false;

            // A message without data clears the loading flag but leaves the current charts and
            // IsDataLoaded as they are.
            if (obj.Data is { } autotuningResult)
            {
                _colorPicker.Reset();

                var frequencyResponseSeries = new ObservableCollection<IRenderableSeriesViewModel>();
                var phaseResponseSeries = new ObservableCollection<IRenderableSeriesViewModel>();

                _autotuningResultWrapper = new AutotuningResultWrapper(autotuningResult);

                // If the wrapper returns no frequency series, the frequency chart gets an empty
                // collection; the phase chart is handled the same way below.
                if (_autotuningResultWrapper.GetFrequencySeries() is { } frequencySeries)
                {
                    var lineRenderableSeriesViewModel = new LineRenderableSeriesViewModel
                    {
                        IsVisible = true,
                        DataSeries = frequencySeries,
                        Stroke = _colorPicker.Next(),
                        XAxisId = FrequencyXAxisId,
                        YAxisId = FrequencyYAxisId
                    };

                    frequencyResponseSeries.Add(lineRenderableSeriesViewModel);
                }

                if (_autotuningResultWrapper.GetPhaseSeries() is { } phaseSeries)
                {
                    var lineRenderableSeriesViewModel = new LineRenderableSeriesViewModel
                    {
                        IsVisible = true,
                        DataSeries = phaseSeries,
                        Stroke = _colorPicker.Next(),
                        XAxisId = PhaseXAxisId,
                        YAxisId = PhaseYAxisId
                    };

                    phaseResponseSeries.Add(lineRenderableSeriesViewModel);
                }

                // The series view models are built on the calling thread, and only the assignment
                // of the bound properties runs on the dispatcher.
                ApplicationDispatcher.Current.InvokeAsync(() =>
                {
                    // Clearing the annotations removes the "no data" placeholder texts added by
                    // InitEmptyCharts.
                    FrequencyAnnotations?.Clear();
                    PhaseAnnotations?.Clear();

                    FrequencyResponseSeries = frequencyResponseSeries;
                    PhaseResponseSeries = phaseResponseSeries;
                    // Becoming true links the charts, applies the stored grid and tooltip button
                    // states and enables the exports before DataAdded is raised.
                    IsDataLoaded = true;

                    DataAdded?.Invoke(this, EventArgs.Empty);
                });
            }
        }

        /// <summary>
        /// The CSV text is built before the dialog opens. If there is no wrapper or no CSV handler,
        /// serialisedFile is null, the dialog still opens, and after OK the user gets the "No trace
        /// data available." warning instead of a file.
        /// </summary>
        private async void OnExportAsCsvAsync()
        {
            var serialisedFile = _autotuningResultWrapper?.AutotuningResult.AutotuningDataCsvFileHandler?.SerialiseCreateCsv(_autotuningResultWrapper?.AutotuningResult, true);

            var saveFileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = Translation.CmmtAsUserInterfaceCSVFileFilter + " | *.csv",
                FileName = _autotuningResultWrapper?.AutotuningResult.GetSafeTraceExportFileName(),
            };

            // Only an OK result writes the file; cancelling does nothing.
            if (await HostDialogService.ShowSaveFileDialogAsync(saveFileDialog) == DialogResult.OK)
            {
                try
                {
                    if (serialisedFile == null)
                    {
                        throw new Exception("No trace data available.");
                    }

                    // Failures here are shown as a warning dialog. Because the method is async
                    // void, an exception left uncaught here would not reach the command's caller.
                    File.WriteAllText(saveFileDialog.FileName, serialisedFile);
                }
                catch (Exception e)
                {
                    await HostDialogService.ShowMessageDialogAsync(e.Message,
                        Translation.MessageControlErrorText + "...",
                        DialogIcon.Warning, DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Expects the command parameter to be an object[] of exactly two SciChartSurface
        /// instances, the frequency chart first and the phase chart second; any other shape returns
        /// silently.
        /// </summary>
        private async void OnExportAsImageAsync(object obj)
        {
            if (!(obj is object[] arguments) || arguments.Length != 2)
            {
                return;
            }

            var frqChart = arguments[0] as SciChartSurface;
            var phsChart = arguments[1] as SciChartSurface;

            if (frqChart == null || phsChart == null)
            {
                return;
            }

            var saveFileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = Translation.CmmtAsUserInterfacePNGFileFilter + " | *.png",
                FileName = _autotuningResultWrapper.AutotuningResult.GetSafeTraceExportFileName()
            };

            if (await HostDialogService.ShowSaveFileDialogAsync(saveFileDialog) == DialogResult.OK)
            {
                // Get both chart images
                var frqImage = frqChart.ExportToBitmapSource();
                var phsImage = phsChart.ExportToBitmapSource();

                // Get sizes
                var frqWidth = frqImage.PixelWidth;
                var frqHeight = frqImage.PixelHeight;
                // The phase chart's top margin, clipped to int, is used as the spacing around and
                // between the two images.
                var marginInBetweenPx = (int)phsChart.Margin.Top.ClipToInt();

                // Draw an image consisting of both charts
                var drawingVisual = new DrawingVisual();
                using (var dc = drawingVisual.RenderOpen())
                {
                    // Draw background / padding
                    dc.DrawRectangle(new SolidColorBrush(Colors.White), new Pen(),
                       new Rect(0, 0, frqWidth + marginInBetweenPx, frqHeight * 2 + marginInBetweenPx * 2));

                    dc.DrawImage(frqImage, new Rect(0, marginInBetweenPx, frqWidth, frqHeight));
                    // The phase image is drawn into a rect the size of the frequency image, so it
                    // is scaled when the two charts differ in size.
                    dc.DrawImage(phsImage, new Rect(0, frqHeight + 2 * marginInBetweenPx, frqWidth, frqHeight));
                }
                // At 96 DPI one device-independent unit of the DrawingVisual is one pixel, so the
                // pixel sizes used in the rects map one to one onto the bitmap.
                var rtb = new RenderTargetBitmap(frqWidth + marginInBetweenPx, frqHeight * 2 + marginInBetweenPx * 2, 96, 96, PixelFormats.Pbgra32);
                rtb.Render(drawingVisual);

                var pngEncoder = new PngBitmapEncoder();
                pngEncoder.Frames.Add(BitmapFrame.Create(rtb));

                try
                {
                    // The using declaration disposes the stream at the end of the try block;
                    // errors while creating or encoding the file become a warning dialog.
                    using var fs = File.Create(saveFileDialog.FileName);
                    pngEncoder.Save(fs);
                }
                catch (Exception e)
                {
                    await HostDialogService.ShowMessageDialogAsync(e.Message,
                        Translation.MessageControlErrorText + "...",
                        DialogIcon.Warning, DialogButtons.Ok);
                }
            }
        }

        #endregion

        /// <summary>
        /// The page adds no parameter addresses to the fast update; the urgent update below is
        /// handled the same way.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
            => null;

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
            => null;
    }
}
