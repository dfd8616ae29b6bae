/*
 * Drives an axis graphic on a drive parameterisation page. It mirrors the axis zero point, the
 * software limits, the working stroke and the homing reference from tool parameter wrappers into
 * slider values, draggable thumb items and a measure arrow, and writes dragged values back. Values
 * come in through ResumeAsync, the AxisComponent setter, the messenger handlers and
 * ToolParameter_PropertyChanged, which convert each parameter with GetAsWithOffset and queue
 * CreateThumbItems, UpdateAxisSlider and related steps on the application dispatcher. A write back
 * starts only when a thumb's PositionChanged sets a slider property while that thumb is selected.
 * A countdown task per value then waits for dragging to pause before SetAsWithOffset updates the
 * parameter on the dispatcher, and subclasses supply the wrappers and the two homing-method
 * checks.
 */
using LinearAxisSlider = Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.InteractiveGraphics.AxisSlider;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface.Parameterisation;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using MessageArgs = Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using SdkMessageArgs = Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Contains the common logic which defines how the AxisGraphicControl within the AxisPage should
    /// be updated/modified.
    /// </summary>
    public abstract class AxisPageViewModel : ParameterisationPageViewModel
    {
        #region Constants and Enums

        /// <summary>
        /// Matched against the XmlSymbol of the unit definitions in SetAsWithOffset and
        /// GetAsWithOffset, to pick the unit in which linear axis values are exchanged with the
        /// parameters.
        /// </summary>
        private const string MeterSymbol = "m";
        /// <summary>
        /// Appended to the stroke texts, and used as the measure arrow unit for every axis type
        /// other than GearRack.
        /// </summary>
        private const string MillimeterSymbol = "mm";
        /// <summary>
        /// Selects the unit definition for non-linear axes in the offset helpers, and is the
        /// measure arrow unit for GearRack axes.
        /// </summary>
        private const string RevolutionSymbol = "r";
        /// <summary>
        /// Shown in FullRangeText in place of a length when the axis is unlimited.
        /// </summary>
        private const string InfiniteSymbol = "∞";
        /// <summary>
        /// Tolerance used in UsableStrokeIsValid, so a usable stroke that exceeds the working
        /// stroke only by rounding noise still counts as valid.
        /// </summary>
        private const double Epsilon = 0.000001;

        #endregion

        #region Variables

        #region Private

        /// <summary>
        /// Backing collection for ThumbItems. CreateThumbItems clears and refills it in place, so
        /// the bound collection instance never changes.
        /// </summary>
        private readonly ObservableCollection<ThumbItem> _thumbItems = new ObservableCollection<ThumbItem>();
        private string _velocityUnitText;
        private string _accelerationUnitText;
        private string _jerkUnitText;
        private AxisType _axisType;
        /// <summary>
        /// Direct references to the thumbs held in _thumbItems, compared by the selection flags and
        /// by SetMeasureArrow. All four are reset to null whenever the thumbs are rebuilt, and the
        /// two limit thumbs stay null while software limits are disabled.
        /// </summary>
        private ThumbItem _negativeSoftwareLimitThumbItem;
        private ThumbItem _positiveSoftwareLimitThumbItem;
        private ThumbItem _axisZeroPointThumbItem;
        private ThumbItem _referenceThumbItem;
        private ThumbItem _selectedThumbItem;
        /// <summary>
        /// Reference line position in slider units, set by UpdateReferencePosition and by dragging
        /// the reference thumb.
        /// </summary>
        private double _referencePosition;
        private string _progressText;
        private string _fullRangeText;

        /// <summary>
        /// Backing fields for the measure arrow properties; SetMeasureArrow is the only code here
        /// that fills them.
        /// </summary>
        private MeasureArrowVisibility _measureArrowVisibility;
        private double _measureArrowEndValue;
        private double _measureArrowStartValue;
        private string _measureArrowUnitText;
        private StrokeType _measureArrowStrokeType;

        private bool _isAxisLinear;
        private bool _isAxisUnlimited;
        private IAxisConfigurationContainer _axisComponent;

        /// <summary>
        /// Debounce state for writing the zero point back. The counter holds the 100 ms ticks left
        /// before the write, the lock guards the counter, the interim value and the running flag,
        /// and the flag tells whether a countdown task is active. The two groups below do the same
        /// for the positive and the negative limit.
        /// </summary>
        private int _sliderAxisZeroPointDelayCounter;
        private System.Threading.Thread _sliderAxisZeroPointDelayThread;
        private readonly object _sliderAxisZeroPointDelayLock = new object();
        private bool _sliderAxisZeroPointDelayRunning;

        private int _sliderPositiveSoftwareLimitDelayCounter;
        private System.Threading.Thread _sliderPositiveSoftwareLimitDelayThread;
        private readonly object _sliderPositiveSoftwareLimitDelayLock = new object();
        private bool _sliderPositiveSoftwareLimitDelayRunning;

        private int _sliderNegativeSoftwareLimitDelayCounter;
        private System.Threading.Thread _sliderNegativeSoftwareLimitDelayThread;
        private readonly object _sliderNegativeSoftwareLimitDelayLock = new object();
        private bool _sliderNegativeSoftwareLimitDelayRunning;

        /// <summary>
        /// Latest value dragged by the user, read by the countdown task once its counter reaches
        /// zero.
        /// </summary>
        private double _sliderAxisZeroPointInterimValue;
        private double _sliderNegativeSoftwareLimitInterimValue;
        private double _sliderPositiveSoftwareLimitInterimValue;

        /// <summary>
        /// Values shown on the slider. Their getters report 0 instead while AxisComponent is null.
        /// </summary>
        private double _sliderPositiveSoftwareLimit;
        private double _sliderNegativeSoftwareLimit;

        private double _sliderAxisZeroPointValue;

        #endregion

        #region Abstract

        #region Parameterisation

        /// <summary>
        /// The attribute refers to ToolParameter_PropertyChanged, whose sender checks handle this
        /// wrapper and the other wrappers marked the same way.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper HomingMethod { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper GoToZeroAfterHoming { get; set; }

        public abstract ToolParameterWrapper ToggleRotationDirection { get; set; }

        public abstract ToolParameterWrapper CrawlVelocity { get; set; }

        public abstract ToolParameterWrapper CrawlAcceleration { get; set; }

        public abstract ToolParameterWrapper CrawlJerk { get; set; }

        public abstract ToolParameterWrapper SearchVelocity { get; set; }

        public abstract ToolParameterWrapper SearchAcceleration { get; set; }

        public abstract ToolParameterWrapper SearchJerk { get; set; }

        public abstract ToolParameterWrapper RunningVelocity { get; set; }

        public abstract ToolParameterWrapper RunningAcceleration { get; set; }

        public abstract ToolParameterWrapper RunningJerk { get; set; }

        public abstract ToolParameterWrapper TorqueThreshold { get; set; }

        public abstract ToolParameterWrapper WindowTimeTorqueThreshold { get; set; }

        public abstract ToolParameterWrapper TimeoutOfHomingToolParameterWrapper { get; set; }

        public abstract ToolParameterWrapper Deceleration { get; set; }

        public abstract ToolParameterWrapper Jerk { get; set; }

        public abstract ToolParameterWrapper LowerVelocityLimit { get; set; }

        public abstract ToolParameterWrapper UpperVelocityLimit { get; set; }

        public abstract ToolParameterWrapper LowerTorqueLimit { get; set; }

        public abstract ToolParameterWrapper UpperTorqueLimit { get; set; }

        public abstract ToolParameterWrapper LowerCurrentLimit { get; set; }

        public abstract ToolParameterWrapper UpperCurrentLimit { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper AxisZeroPoint { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper NegativeSoftwareLimit { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper PositiveSoftwareLimit { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper Unlimited { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper SoftwareLimitsEnabled { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper AxisWorkingStroke { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper AxisId { get; set; }

        #endregion

        #region UIHelp

        /// <summary>
        /// Implemented by the subclass and called by HomingDirectionPositive only when HomingMethod
        /// holds an EnumEntry. The result decides whether the reference line sits at 0 or at the
        /// working stroke.
        /// </summary>
        protected abstract bool IsHomingDirectionPositive(EnumEntry objectValue);

        /// <summary>
        /// Implemented by the subclass and called by HomingBlocked only with an EnumEntry. A true
        /// result clears the selection and makes the reference thumb unselectable in
        /// UpdateReferencePosition.
        /// </summary>
        protected abstract bool IsHomingBlocked(EnumEntry objectValue);

        #endregion

        #endregion

        #endregion

        #region CTOR

        /// <summary>
        ///  Initializes a new instance of the <see cref="AxisPageViewModel"/> class.
        /// </summary>
        public AxisPageViewModel()
        {
            // The page starts in the offline state. CreateCommands runs here so the focus commands
            // exist before any view binds to them.
            PageStateDisplay = Zallevia.Tool.Drives.Interfaces.UserInterface.PageState.Offline;

            CreateCommands();
        }

        #endregion

        #region Properties

        #region Public

        #region Parameterisation

        /// <summary>
        /// Gets the velocity unit text.
        /// </summary>
        public string VelocityUnitText
        {
            get
            {
                // string.Format puts an empty string where CrawlVelocity or its unit is null.
                // HandlePropertyChanges raises this property whenever CrawlVelocity changes.
                return string.Format(Translation.ParameterisationAxisPageVelocityText, CrawlVelocity?.Unit);
            }
        }

        /// <summary>
        /// Gets the acceleration unit text.
        /// </summary>
        public string AccelerationUnitText
        {
            get
            {
                // Same pattern for the acceleration unit, refreshed by HandlePropertyChanges when
                // CrawlAcceleration changes.
                return string.Format(Translation.ParameterisationAxisPageAccelerationText, CrawlAcceleration?.Unit);
            }
        }

        /// <summary>
        /// Gets the jerk unit text.
        /// </summary>
        public string JerkUnitText
        {
            get
            {
                // Same pattern for the jerk unit, refreshed when CrawlJerk changes.
                return string.Format(Translation.ParameterisationAxisPageJerkText, CrawlJerk?.Unit);
            }
        }

        /// <summary>
        /// Gets a flag, indicating if the axis is linear.
        /// </summary>
        public bool? IsAxisLinearForInteractiveGraphic
        {
            get
            {
                // Returning null while the graphic is hidden makes GetAsWithOffset and
                // SetAsWithOffset find no unit. Reads then fall back to their defaults and writes
                // are skipped.
                if (AxisGraphicDisplayed == false)
                {
                    return null;
                }

                // A null component, a null axis, or a Linear value other than true all give false.
                return AxisComponent?.Axis?.Linear == true ? true : false;
            }
        }

        /// <summary>
        /// Gets a flag, indicating if the axis is linear for combobox.
        /// </summary>
        public bool? IsAxisLinearForCombobox
        {
            get
            {
                // This flag depends only on whether an axis is known, unlike the graphic flag, so
                // the combo box can show the axis kind even while the graphic is hidden.
                if (AxisComponent?.Axis == null)
                {
                    return null;
                }

                return AxisComponent?.Axis?.Linear == true ? true : false;
            }
        }

        /// <summary>
        /// Gets a flag, indicating if the axis is unlimited.
        /// </summary>
        public bool IsAxisUnlimited
        {
            get
            {
                // True only when the Unlimited parameter reads true, a component is set and the
                // user interface is not disposed. The disposal check is reached only after the
                // component check passes.
                return Unlimited?.GetAs<bool>() == true && AxisComponent != null && !UserInterface.IsDisposed;
            }
        }

        /// <summary>
        /// Gets or sets the on axis zero point got focus command.
        /// </summary>
        public RelayCommand AxisZeroPointGotFocusCommand { get; set; }

        /// <summary>
        /// Gets or sets the on axis zero point loast focus command.
        /// </summary>
        public RelayCommand AxisZeroPointLostFocusCommand { get; set; }

        /// <summary>
        /// Gets or sets the on negative software limit thumb item got focus command.
        /// </summary>
        public RelayCommand NegativeSoftwareLimitGotFocusCommand { get; set; }

        /// <summary>
        /// Gets or sets the on negative software limit thumb item loast focus command.
        /// </summary>
        public RelayCommand NegativeSoftwareLimitLostFocusCommand { get; set; }

        /// <summary>
        /// Gets or sets the on positive software limit thumb item got focus command.
        /// </summary>
        public RelayCommand PositiveSoftwareLimitGotFocusCommand { get; set; }

        /// <summary>
        /// Gets or sets the on positive software limit thumb item loast focus command.
        /// </summary>
        public RelayCommand PositiveSoftwareLimitLostFocusCommand { get; set; }
        #endregion

        #region Custom

        /// <summary>
        /// Gets or sets the type of the <see cref="T:Zallevia.InteractiveGraphics.AxisSlider.AxisSlider"/>.
        /// </summary>
        /// <value>The type of the axis.</value>
        public AxisType AxisType
        {
            get
            {
                return _axisType;
            }

            set
            {
                _axisType = value;
                OnPropertyChanged("AxisType");
            }
        }

        /// <summary>
        /// Gets or sets the progress text.
        /// </summary>
        /// <value>The progress text.</value>
        public string ProgressText
        {
            get
            {
                // Non-linear axes and a hidden graphic get no stroke text at all.
                if (IsAxisLinearForInteractiveGraphic != true)
                {
                    return string.Empty;
                }

                // The text is rebuilt on every read, and for an unlimited axis it stays a bare
                // label. Example: limits -50 and 250 give the label followed by ": 300.00 mm",
                // with the decimal separator of the current culture.
                _progressText = Translation.AxisPageViewModelUsableStrokeText;
                if (!IsAxisUnlimited)
                {
                    _progressText += ": ";
                    _progressText += (SliderPositiveSoftwareLimit - SliderNegativeSoftwareLimit).ToString("#0.00", System.Globalization.CultureInfo.CurrentCulture);
                    _progressText += " ";
                    _progressText += MillimeterSymbol;
                }

                return _progressText;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the limits configured for the axis are valid and can be used for a @Summary.
        /// </summary>
        public bool UsableStrokeIsValid
        {
            get
            {
                // The checks run in order and the first one that applies decides. Disabled limits,
                // and non-linear or hidden graphics, always count as valid.
                if (SoftwareLimitsEnabled?.GetAs<bool>() != true)
                {
                    return true;
                }

                if (IsAxisLinearForInteractiveGraphic != true)
                {
                    return true;
                }

                // A positive limit below the negative one is invalid.
                if (SliderPositiveSoftwareLimit - SliderNegativeSoftwareLimit < 0)
                {
                    return false;
                }

                // Example: limits 0 and 500 on a working stroke of 400 leave 100 beyond the
                // stroke, far above Epsilon, so the result is false.
                if (SliderPositiveSoftwareLimit - SliderNegativeSoftwareLimit - SliderAxisWorkingStroke > Epsilon)
                {
                    return false;
                }

                // Warnings already present on either limit parameter also make the stroke invalid.
                if (NegativeSoftwareLimit?.HasWarnings == true || PositiveSoftwareLimit?.HasWarnings == true)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the full range text.
        /// </summary>
        /// <value>The full range text.</value>
        public string FullRangeText
        {
            get
            {
                if (IsAxisLinearForInteractiveGraphic != true)
                {
                    return string.Empty;
                }

                // Rebuilt on every read. An unlimited axis shows the infinity sign in place of the
                // length; a stroke of 400 reads as the label followed by ": 400.00 mm".
                _fullRangeText = Translation.AxisPageViewModelWorkingStrokeText;
                _fullRangeText += ": ";
                if (IsAxisUnlimited)
                {
                    _fullRangeText += InfiniteSymbol;
                }
                else
                {
                    _fullRangeText += SliderAxisWorkingStroke.ToString("#0.00", System.Globalization.CultureInfo.CurrentCulture);
                    _fullRangeText += " ";
                    _fullRangeText += MillimeterSymbol;
                }

                return _fullRangeText;
            }
        }

        /// <summary>
        /// Bound by the axis slider. The instance is fixed and only its content changes.
        /// </summary>
        public ObservableCollection<ThumbItem> ThumbItems => _thumbItems;

        /// <summary>
        /// Gets the skid position.
        /// </summary>
        /// <value>The skid position.</value>
        public double SkidPosition
        {
            get
            {
                // The skid sits at 0 unless GoToZeroAfterHoming holds a boxed bool. It then sits
                // at the zero point when that value is true and at the reference line when it is
                // false, in both cases only while a component is set.
                if (!(GoToZeroAfterHoming?.ObjectValue is bool))
                {
                    return 0d;
                }

                if ((bool)GoToZeroAfterHoming.ObjectValue)
                {
                    return AxisComponent != null ? SliderAxisZeroPoint : 0d;
                }

                return AxisComponent != null ? ReferencePosition : 0d;
            }
        }

        /// <summary>
        /// Gets or sets the slider axis zero point.
        /// </summary>
        /// <value>The slider axis zero point.</value>
        public double SliderAxisZeroPoint
        {
            get
            {
                return AxisComponent != null ? _sliderAxisZeroPointValue : 0;
            }

            set
            {
                // The field is stored before any check, so the getter reflects the new value even
                // when nothing is written back.
                _sliderAxisZeroPointValue = value;

                // A change counts as user input only while the zero point thumb is selected, and
                // only then does the delayed write to AxisZeroPoint start. Values copied from the
                // parameter with no selection just update the field.
                if (IsAxisZeroPointThumbItemSelected)
                {
                    SetSliderAxisZeroPoint(value);
                }

                // ProgressText and SkidPosition are read from these slider values, so their
                // bindings are refreshed as well.
                OnPropertyChanged("SliderAxisZeroPoint");

                OnPropertyChanged("ProgressText");

                OnPropertyChanged("SkidPosition");
            }
        }

        /// <summary>
        /// Restarts the countdown at 8 ticks and stores the value. A running countdown task simply
        /// picks up the new value; otherwise one is started, and its faults go to
        /// TaskExceptionHandler.
        /// </summary>
        private void SetSliderAxisZeroPoint(double value)
        {
            lock (_sliderAxisZeroPointDelayLock)
            {
                _sliderAxisZeroPointDelayCounter = 8;

                _sliderAxisZeroPointInterimValue = value;

                // Returning here inside the lock keeps at most one countdown task running for this
                // value.
                if (_sliderAxisZeroPointDelayRunning)
                {
                    return;
                }

                // The flag is set under the lock before the task starts, so a concurrent call
                // cannot start a second task.
                _sliderAxisZeroPointDelayRunning = true;
            }

            System.Threading.Tasks.Task.Run(SetSliderAxisZeroPointTask).ContinueWith(TaskExceptionHandler, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Only one countdown task runs at a time; further calls just reset the shared counter and
        /// interim value. When the countdown ends, the latest dragged value is written.
        /// </summary>
        private void SetSliderAxisZeroPointTask()
        {
            double interimValue;
            // Trace: after the last call sets the counter to 8, the loop decrements it eight times
            // with a 100 ms sleep each. The write therefore happens about 800 ms after dragging
            // stops, and each call in between restarts the wait.
            while (true)
            {
                lock (_sliderAxisZeroPointDelayLock)
                {
                    if (_sliderAxisZeroPointDelayCounter <= 0)
                    {
                        // The value is read and the running flag cleared under the same lock. A
                        // call arriving just after this point therefore starts a fresh task
                        // instead of being lost.
                        interimValue = _sliderAxisZeroPointInterimValue;
                        _sliderAxisZeroPointDelayRunning = false;
                        break;
                    }

                    _sliderAxisZeroPointDelayCounter--;
                }

                System.Threading.Thread.Sleep(100);
            }

            // The write is passed to the dispatcher, so the wrapper's change notification comes
            // back into ToolParameter_PropertyChanged on the UI thread.
            ApplicationDispatcher.Current?.InvokeAsync(() => SetAsWithOffset(AxisZeroPoint, interimValue));

            _sliderAxisZeroPointDelayThread = null;
        }

        /// <summary>
        /// Gets or sets the slider negative software limit.
        /// </summary>
        /// <value>The slider negative software limit.</value>
        public double SliderNegativeSoftwareLimit
        {
            get
            {
                return AxisComponent != null ? _sliderNegativeSoftwareLimit : 0;
            }

            set
            {
                // Stored before the selection check, as for the zero point.
                _sliderNegativeSoftwareLimit = value;

                // Only a selected negative limit thumb starts the delayed write to
                // NegativeSoftwareLimit.
                if (IsNegativeSoftwareLimitThumbItemSelected)
                {
                    SetSliderNegativeSoftwareLimit(value);
                }

                OnPropertyChanged("SliderNegativeSoftwareLimit");

                OnPropertyChanged("ProgressText");

                OnPropertyChanged("SkidPosition");
            }
        }

        /// <summary>
        /// Same debounce as for the zero point: resets the counter to 8, stores the value and
        /// starts a countdown task only when none is running.
        /// </summary>
        private void SetSliderNegativeSoftwareLimit(double value)
        {
            lock (_sliderNegativeSoftwareLimitDelayLock)
            {
                _sliderNegativeSoftwareLimitDelayCounter = 8;

                _sliderNegativeSoftwareLimitInterimValue = value;

                if (_sliderNegativeSoftwareLimitDelayRunning)
                {
                    return;
                }

                _sliderNegativeSoftwareLimitDelayRunning = true;
            }

            System.Threading.Tasks.Task.Run(SetSliderNegativeSoftwareLimitTask).ContinueWith(TaskExceptionHandler, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Counts down in 100 ms steps, takes the latest value under the lock, then hands the write
        /// to NegativeSoftwareLimit to the dispatcher.
        /// </summary>
        private void SetSliderNegativeSoftwareLimitTask()
        {
            double interimValue;
            while (true)
            {
                lock (_sliderNegativeSoftwareLimitDelayLock)
                {
                    if (_sliderNegativeSoftwareLimitDelayCounter <= 0)
                    {
                        interimValue = _sliderNegativeSoftwareLimitInterimValue;
                        _sliderNegativeSoftwareLimitDelayRunning = false;
                        break;
                    }

                    _sliderNegativeSoftwareLimitDelayCounter--;
                }

                System.Threading.Thread.Sleep(100);
            }

            // The write runs on the dispatcher, so its change notification reaches
            // ToolParameter_PropertyChanged there.
            ApplicationDispatcher.Current?.InvokeAsync(() => SetAsWithOffset(NegativeSoftwareLimit, interimValue));

            _sliderNegativeSoftwareLimitDelayThread = null;
        }

        /// <summary>
        /// Gets or sets the slider positive software limit.
        /// </summary>
        /// <value>The slider positive software limit.</value>
        public double SliderPositiveSoftwareLimit
        {
            get
            {
                return AxisComponent != null ? _sliderPositiveSoftwareLimit : 0;
            }

            set
            {
                // Stored first; only a selected positive limit thumb starts the delayed write to
                // PositiveSoftwareLimit.
                _sliderPositiveSoftwareLimit = value;

                if (IsPositiveSoftwareLimitThumbItemSelected)
                {
                    SetSliderPositiveSoftwareLimit(value);
                }

                OnPropertyChanged("SliderPositiveSoftwareLimit");

                OnPropertyChanged("ProgressText");

                OnPropertyChanged("SkidPosition");
            }
        }

        /// <summary>
        /// Same debounce for the positive limit. Task.Run receives the parameterless overload below
        /// as the countdown worker.
        /// </summary>
        private void SetSliderPositiveSoftwareLimit(double value)
        {
            lock (_sliderPositiveSoftwareLimitDelayLock)
            {
                _sliderPositiveSoftwareLimitDelayCounter = 8;

                _sliderPositiveSoftwareLimitInterimValue = value;

                if (_sliderPositiveSoftwareLimitDelayRunning)
                {
                    return;
                }

                _sliderPositiveSoftwareLimitDelayRunning = true;
            }

            System.Threading.Tasks.Task.Run(SetSliderPositiveSoftwareLimit).ContinueWith(TaskExceptionHandler, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Countdown worker for the positive limit. It waits the same 8 × 100 ms after the last
        /// change, then writes the latest value to PositiveSoftwareLimit on the dispatcher.
        /// </summary>
        private void SetSliderPositiveSoftwareLimit()
        {
            double interimValue;
            while (true)
            {
                lock (_sliderPositiveSoftwareLimitDelayLock)
                {
                    if (_sliderPositiveSoftwareLimitDelayCounter <= 0)
                    {
                        interimValue = _sliderPositiveSoftwareLimitInterimValue;
                        _sliderPositiveSoftwareLimitDelayRunning = false;
                        break;
                    }

                    _sliderPositiveSoftwareLimitDelayCounter--;
                }

                System.Threading.Thread.Sleep(100);
            }

            ApplicationDispatcher.Current?.InvokeAsync(() => SetAsWithOffset(PositiveSoftwareLimit, interimValue));

            _sliderPositiveSoftwareLimitDelayThread = null;
        }

        /// <summary>
        /// Gets or sets the slider axis working stroke.
        /// </summary>
        /// <value>The slider axis working stroke.</value>
        public double SliderAxisWorkingStroke
        {
            get
            {
                // Read straight from the parameter on every access and converted to slider units.
                // 1.0 is used when no component is set, when the user interface is disposed, or
                // when no unit matches.
                return AxisComponent != null && !UserInterface.IsDisposed ? GetAsWithOffset(AxisWorkingStroke, 1.0) : 1.0;
            }

            set
            {
                // Writes to the parameter at once, without the debounce used for thumb drags.
                SetAsWithOffset(AxisWorkingStroke, value);

                OnPropertyChanged("SliderAxisWorkingStroke");
            }
        }

        /// <summary>
        /// Gets or sets the reference line position.
        /// </summary>
        /// <value>The reference position.</value>
        public double ReferencePosition
        {
            get
            {
                return AxisComponent != null ? _referencePosition : 0;
            }

            set
            {
                // Moving the reference changes SkidPosition, the reference type binding and the
                // measure arrow, so all of them are refreshed, the arrow on the dispatcher.
                _referencePosition = value;
                OnPropertyChanged("ReferencePosition");

                OnPropertyChanged("SkidPosition");
                OnPropertyChanged("PositionSliderReferenceType");
                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        /// <summary>
        /// Gets or sets the rotative mode.
        /// </summary>
        /// <value>The rotative mode.</value>
        public RotativeMode RotativeMode => RotativeMode.MultiTurnAxis;

        /// <summary>
        /// Gets or sets the selected thumb item.
        /// </summary>
        /// <value>The selected thumb item.</value>
        public ThumbItem SelectedThumbItem
        {
            get
            {
                return _selectedThumbItem;
            }

            set
            {
                // The notifications and the arrow update run even when the same item is set again,
                // so a repeated focus still refreshes the bindings.
                if (!Equals(_selectedThumbItem, value))
                {
                    _selectedThumbItem = value;
                }

                OnPropertyChanged("SelectedThumbItem");
                // The three selection flags are derived from SelectedThumbItem and need a refresh
                // on every change.
                OnPropertyChanged("IsNegativeSoftwareLimitThumbItemSelected");
                OnPropertyChanged("IsPositiveSoftwareLimitThumbItemSelected");
                OnPropertyChanged("IsAxisZeroPointThumbItemSelected");

                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        /// <summary>
        /// Gets or sets a flag, indicating whether the negative software limit thumb item is selected.
        /// </summary>
        /// <value>
        /// true if this instance is negative software limit thumb item selected; otherwise, false.
        /// </value>
        public bool IsNegativeSoftwareLimitThumbItemSelected
        {
            get
            {
                // The null check matters here. With no thumb and no selection, Equals(null, null)
                // would be true, and a slider setter would then start a delayed write.
                if (_negativeSoftwareLimitThumbItem == null)
                {
                    return false;
                }

                return Equals(SelectedThumbItem, _negativeSoftwareLimitThumbItem);
            }
        }

        /// <summary>
        /// Gets or sets a flag, indicating whether the positive software limit thumb item is selected.
        /// </summary>
        /// <value>
        /// true if this instance is positive software limit thumb item selected; otherwise, false.
        /// </value>
        public bool IsPositiveSoftwareLimitThumbItemSelected
        {
            get
            {
                // Guarded against a null thumb for the same reason as the negative limit flag.
                if (_positiveSoftwareLimitThumbItem == null)
                {
                    return false;
                }

                return Equals(SelectedThumbItem, _positiveSoftwareLimitThumbItem);
            }
        }

        /// <summary>
        /// Gets or sets a flag, indicating whether the axis zero point thumb item is selected.
        /// </summary>
        /// <value>
        /// true if this instance is axis zero point thumb item selected; otherwise, false.
        /// </value>
        public bool IsAxisZeroPointThumbItemSelected
        {
            get
            {
                // Same null guard, so a missing zero point thumb never counts as selected.
                if (_axisZeroPointThumbItem == null)
                {
                    return false;
                }

                return Equals(SelectedThumbItem, _axisZeroPointThumbItem);
            }
        }

        /// <summary>
        /// Gets or sets the tick frequency.
        /// </summary>
        /// <value>The tick frequency.</value>
        public double TickFrequency
        {
            get
            {
                // 1.0 is the step when there is no component or the user interface is disposed.
                if (AxisComponent == null || UserInterface.IsDisposed)
                {
                    return 1.0;
                }

                if (IsAxisLinearForInteractiveGraphic == true)
                {
                    // The starting value of 12000 is replaced by the axis's own WorkingStroke when
                    // the axis has no custom working stroke and the page is displayed. Otherwise
                    // it is replaced by the parameter's working stroke when that exceeds 1e-8; a
                    // null axis also takes this second path.
                    var defaultWorkingStroke = 12000.0;
                    if (AxisComponent?.Axis?.HasCustomWorkingStroke == false && IsDisplayed)
                    {
                        defaultWorkingStroke = AxisComponent.Axis.WorkingStroke ?? defaultWorkingStroke;
                    }
                    else
                    {
                        var workingStroke = GetAsWithOffset(AxisWorkingStroke, 1.0);
                        if (workingStroke > 0.00000001)
                        {
                            defaultWorkingStroke = workingStroke;
                        }
                    }

                    // Ticks fall at one ten-thousandth of the stroke: 12000 gives 1.2, and a
                    // stroke of 400 gives 0.04.
                    return 0.0001 * defaultWorkingStroke;
                }
                else
                {
                    // Non-linear axes and a hidden graphic both use this fixed, very fine step.
                    return 0.0000001;
                }
            }
        }

        /// <summary>
        /// Gets or sets the position slider reference point type. The reference position is defined in the @HomingPositionLabel.
        /// </summary>
        /// <value>The position slider reference type.</value>
        public ThumbItemReferenceType PositionSliderReferenceType
        {
            get
            {
                // A value that is not a boxed bool, or that is true, puts the reference on the
                // negative side; only false puts it at the positive end.
                if (!(GoToZeroAfterHoming?.ObjectValue is bool))
                {
                    return ThumbItemReferenceType.Negative;
                }

                if ((bool)GoToZeroAfterHoming.ObjectValue)
                {
                    // Zero point
                    return ThumbItemReferenceType.Negative;
                }

                // Slider end
                return ThumbItemReferenceType.Positive;
            }
        }

        /// <summary>
        /// Gets a flag, indicating whether the homing direction is in positive direction.
        /// </summary>
        /// <value>
        /// <c>true</c> if the homing direction is in positive direction; otherwise, <c>false</c>.
        /// </value>
        public bool HomingDirectionPositive
        {
            get
            {
                // With no EnumEntry value, which includes a null HomingMethod, the direction
                // counts as positive.
                if (!(HomingMethod?.ObjectValue is EnumEntry))
                {
                    return true;
                }

                return HomingMethod != null && IsHomingDirectionPositive((EnumEntry)HomingMethod.ObjectValue);
            }
        }

        /// <summary>
        /// Gets a flag, indicating whether the positive home direction is blocked.
        /// </summary>
        /// <value>
        /// <c>true</c> if the positive home direction is blocked; otherwise, <c>false</c>.
        /// </value>
        public bool HomingBlocked
        {
            get
            {
                // With no EnumEntry value, homing counts as blocked.
                if (!(HomingMethod?.ObjectValue is EnumEntry))
                {
                    return true;
                }

                return HomingMethod != null && IsHomingBlocked((EnumEntry)HomingMethod.ObjectValue);
            }
        }

        /// <summary>
        /// Gets a flag, indicating whether the homing torque limit is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if the homing torque limit is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool HomingTorqueLimitIsEnabled
        {
            get
            {
                if (HomingMethod == null)
                {
                    return false;
                }

                // The current value's index is compared against a fixed set of six indices. The
                // cast requires the wrapped parameter to be an IToolParameter<EnumEntry> and
                // throws otherwise.
                return ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -27 ||
                       ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -23 ||
                       ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -18 ||
                       ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -17 ||
                       ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -2 ||
                       ((IToolParameter<EnumEntry>)HomingMethod.ToolParameter).Value.Index == -1;
            }
        }

        /// <summary>
        /// Bound measure arrow state, set only by SetMeasureArrow; each setter raises its own
        /// notification.
        /// </summary>
        public MeasureArrowVisibility MeasureArrowVisibility
        {
            get
            {
                return _measureArrowVisibility;
            }

            set
            {
                _measureArrowVisibility = value;
                OnPropertyChanged("MeasureArrowVisibility");
            }
        }

        public double MeasureArrowEndValue
        {
            get
            {
                return _measureArrowEndValue;
            }

            set
            {
                _measureArrowEndValue = value;
                OnPropertyChanged("MeasureArrowEndValue");
            }
        }

        public double MeasureArrowStartValue
        {
            get
            {
                return _measureArrowStartValue;
            }

            set
            {
                _measureArrowStartValue = value;
                OnPropertyChanged("MeasureArrowStartValue");
            }
        }

        public string MeasureArrowUnitText
        {
            get
            {
                return _measureArrowUnitText;
            }

            set
            {
                _measureArrowUnitText = value;
                OnPropertyChanged("MeasureArrowUnitText");
            }
        }

        public StrokeType MeasureArrowStrokeType
        {
            get
            {
                return _measureArrowStrokeType;
            }

            set
            {
                _measureArrowStrokeType = value;
                OnPropertyChanged("MeasureArrowStrokeType");
            }
        }

        #endregion

        #endregion

        #region Protected

        protected override void ResumeAsync()
        {
            // Nothing is loaded while the device is not configured, so the component and the
            // thumbs stay as they were.
            if (IsDeviceConfigured?.GetAs<bool>() != true)
            {
                return;
            }

            // The AxisComponent setter already runs UpdateValues and UpdateUI for the fetched
            // container.
            AxisComponent = ((LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer);

            // Subscribed here and removed in SuspendAsync, so a container replacement while the
            // page is shown refetches the component.
            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
            {
                LogicRequestDelegate.Invoke().DriveComponents.ConfigurationContainerChanged += DriveComponentsOnConfigurationContainerChanged;
            }

            InitInternalParams();

            // Update on navigation to fill lists
            UpdateValues();

            // Dispatcher method necessary to process the IsOnLine state before this method is called
            UpdateUI();
        }

        protected override void PreSuspendAsync()
        {
            // Refreshes the display flags, the tick step and the stroke before the base suspend
            // logic runs.
            OnPropertyChanged("IsAxisUnlimited");
            OnPropertyChanged("AxisGraphicDisplayed");

            OnPropertyChanged("TickFrequency");
            OnPropertyChanged("SliderAxisWorkingStroke");

            base.PreSuspendAsync();
        }

        protected override void SuspendAsync()
        {
            // Mirrors the subscription made in ResumeAsync.
            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
            {
                LogicRequestDelegate.Invoke().DriveComponents.ConfigurationContainerChanged -= DriveComponentsOnConfigurationContainerChanged;
            }

            // Assigning null also runs UpdateValues and UpdateUI through the setter. With no
            // component set, the slider getters then report 0.
            AxisComponent = null;

            CleanUpInternalParams();
        }

        protected override void DeviceDataModelChanged()
        {
            // Update slider position on BSS condition change. e.g. jog speed is configured
            UpdateValues();
            UpdateUI();
        }

        protected override void InternalDataModelChanged()
        {
            CleanUpInternalParams();
            InitInternalParams();
        }

        protected override void ActiveRoleChanged()
        {
            UpdateValues();
            UpdateUI();
        }

        private void InitInternalParams()
        {
        }

        private void CleanUpInternalParams()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            // Drive configuration changes and the end of applying a drive component both refresh
            // the axis flags. DeregisterMessenger removes the same pair of handlers.
            Messenger?.Register<SdkMessageArgs>((IMessageType<SdkMessageArgs>)Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedAction);
            Messenger?.Register<DataMessageArgs<bool>>(Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines.IsApplyingDriveComponentChanged, IsApplyingDriveComponentChangedMethod);
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister<SdkMessageArgs>((IMessageType<SdkMessageArgs>)Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedAction);
            Messenger?.Deregister<DataMessageArgs<bool>>(Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines.IsApplyingDriveComponentChanged, IsApplyingDriveComponentChangedMethod);
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string @group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            // Routes changes by property name. The unit texts follow the crawl parameters, and the
            // three position parameters are passed to ToolParameter_PropertyChanged with an empty
            // property name, which that handler treats like an ObjectValue change.
            if (propertyName == nameof(CrawlVelocity))
            {
                OnPropertyChanged(nameof(VelocityUnitText));
            }
            else if (propertyName == nameof(CrawlAcceleration))
            {
                OnPropertyChanged(nameof(AccelerationUnitText));
            }
            else if (propertyName == nameof(CrawlJerk))
            {
                OnPropertyChanged(nameof(JerkUnitText));
            }
            else if (propertyName == nameof(AxisZeroPoint))
            {
                ToolParameter_PropertyChanged(AxisZeroPoint, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
            else if (propertyName == nameof(NegativeSoftwareLimit))
            {
                ToolParameter_PropertyChanged(NegativeSoftwareLimit, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
            else if (propertyName == nameof(PositiveSoftwareLimit))
            {
                ToolParameter_PropertyChanged(PositiveSoftwareLimit, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
            else if (propertyName == nameof(Unlimited))
            {
                OnPropertyChanged(nameof(IsAxisUnlimited));
            }
        }

        private void ToolParameter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // First step: copy changed position values into the slider properties, but only while
            // the graphic is shown and the page is displayed.
            if (AxisGraphicDisplayed == true && IsDisplayed)
            {
                if (e.PropertyName == "ObjectValue" || e.PropertyName == string.Empty)
                {
                    if (sender == AxisZeroPoint)
                    {
                        // The value is converted to slider units. With no thumb selected this only
                        // updates the field; a selected zero point thumb would also start the
                        // delayed write back.
                        SliderAxisZeroPoint = GetAsWithOffset(AxisZeroPoint, 1.0);
                    }
                }

                if (e.PropertyName == "ObjectValue" || e.PropertyName == string.Empty)
                {
                    if (sender == NegativeSoftwareLimit)
                    {
                        SliderNegativeSoftwareLimit = GetAsWithOffset(NegativeSoftwareLimit, 1.0);
                        // Either limit changes the usable stroke, so its validity is re-evaluated.
                        OnPropertyChanged("UsableStrokeIsValid");
                    }
                }

                if (e.PropertyName == "ObjectValue" || e.PropertyName == string.Empty)
                {
                    if (sender == PositiveSoftwareLimit)
                    {
                        SliderPositiveSoftwareLimit = GetAsWithOffset(PositiveSoftwareLimit, 1.0);
                        OnPropertyChanged("UsableStrokeIsValid");
                    }
                }
            }

            if (e.PropertyName == "ObjectValue" || e.PropertyName == string.Empty)
            {
                // Toggling the limits changes their writability at once, whether or not the
                // graphic is shown. CheckForParametersWritable applies the same rule.
                if (sender == SoftwareLimitsEnabled)
                {
                    //Enable (disable) non-const tool parameters
                    if (PositiveSoftwareLimit != null)
                    {
                        // A limit is writable only when SoftwareLimitsEnabled reads true and
                        // parameters are writable. IsDisabledByUser is set only when it reads
                        // false, so a null SoftwareLimitsEnabled leaves the limits not writable
                        // but not user-disabled.
                        PositiveSoftwareLimit.IsConfiguredWriteable = SoftwareLimitsEnabled?.GetAs<bool>() == true && ParametersWritable;
                        PositiveSoftwareLimit.IsDisabledByUser = SoftwareLimitsEnabled?.GetAs<bool>() == false;
                    }

                    if (NegativeSoftwareLimit != null)
                    {
                        NegativeSoftwareLimit.IsConfiguredWriteable = SoftwareLimitsEnabled?.GetAs<bool>() == true && ParametersWritable;
                        NegativeSoftwareLimit.IsDisabledByUser = SoftwareLimitsEnabled?.GetAs<bool>() == false;
                    }
                    OnPropertyChanged("UsableStrokeIsValid");
                }
            }

            // Everything below is skipped while an axis container is being applied. It is also
            // skipped when the drive components are null or not IElectricDriveComponents, because
            // a null result is not false.
            if ((LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.IsInApplyAxisConfigurationContainer != false)
            {
                return;
            }

            // A value change of any wrapper refreshes the axis flags and, while the graphic is
            // shown, queues a full slider refresh.
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                OnPropertyChanged("IsAxisUnlimited");
                OnPropertyChanged("IsAxisLinearForCombobox");
                OnPropertyChanged("AxisGraphicDisplayed");

                if (AxisGraphicDisplayed == true && IsDisplayed)
                {
                    ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisSlider);
                }
            }

            // Toggling the limits adds or removes the two limit thumbs, so the thumbs are rebuilt
            // before the slider and the arrow are refreshed.
            if (sender == SoftwareLimitsEnabled)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnPropertyChanged("IsAxisUnlimited");
                    OnPropertyChanged("IsAxisLinearForCombobox");
                    OnPropertyChanged("AxisGraphicDisplayed");

                    if (AxisGraphicDisplayed == true && IsDisplayed)
                    {
                        ApplicationDispatcher.Current?.InvokeAsync(CreateThumbItems);
                    }

                    OnPropertyChanged("SoftwareLimitsEnabled");

                    if (AxisGraphicDisplayed == true && IsDisplayed)
                    {
                        ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisSlider);
                        ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
                    }
                }
            }

            // A new homing method can move the reference line and changes which homing methods
            // enable the torque threshold parameters.
            if (sender == HomingMethod)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnPropertyChanged("IsAxisUnlimited");
                    OnPropertyChanged("IsAxisLinearForCombobox");
                    OnPropertyChanged("AxisGraphicDisplayed");

                    if (AxisGraphicDisplayed == true && IsDisplayed)
                    {
                        ApplicationDispatcher.Current?.InvokeAsync(UpdateReferencePosition);
                        ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisSlider);
                    }

                    OnPropertyChanged("HomingTorqueLimitIsEnabled");

                    // HomingTorqueLimitIsEnabled feeds the torque parameter rules, so writability
                    // is rechecked after the notification.
                    CheckForParametersWritable();
                }
            }

            if (sender == Unlimited)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnPropertyChanged("IsAxisUnlimited");
                    OnPropertyChanged("IsAxisLinearForCombobox");
                    OnPropertyChanged("AxisGraphicDisplayed");
                }
            }

            // IsDeviceConfigured is handled for any property name, not only for value changes.
            if (sender == IsDeviceConfigured)
            {
                OnPropertyChanged("IsAxisUnlimited");
                OnPropertyChanged("IsAxisLinearForCombobox");
                OnPropertyChanged("AxisGraphicDisplayed");

                if (AxisGraphicDisplayed == true && IsDisplayed)
                {
                    ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisType);

                    // The thumbs are selectable only while the device reads as configured. A null
                    // wrapper leaves their selectability unchanged.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        var deviceIsConfigured = IsDeviceConfigured?.GetAs<bool>();
                        if (deviceIsConfigured.HasValue)
                        {
                            foreach (var thumbItem in ThumbItems)
                            {
                                thumbItem.IsSelectable = deviceIsConfigured.Value;
                            }
                        }
                    });
                }
            }
        }

        protected override void CheckForParametersWritable()
        {
            // Runs after the base check and adds the rules for the two limits and the two torque
            // threshold parameters.
            base.CheckForParametersWritable();

            //Enable (disable) non-const tool parameters
            if (PositiveSoftwareLimit != null)
            {
                PositiveSoftwareLimit.IsConfiguredWriteable = SoftwareLimitsEnabled?.GetAs<bool>() == true && ParametersWritable;
                PositiveSoftwareLimit.IsDisabledByUser = SoftwareLimitsEnabled?.GetAs<bool>() == false;
            }

            if (NegativeSoftwareLimit != null)
            {
                NegativeSoftwareLimit.IsConfiguredWriteable = SoftwareLimitsEnabled?.GetAs<bool>() == true && ParametersWritable;
                NegativeSoftwareLimit.IsDisabledByUser = SoftwareLimitsEnabled?.GetAs<bool>() == false;
            }

            // The torque threshold and its window time are writable only for homing methods
            // accepted by HomingTorqueLimitIsEnabled, and are marked user-disabled for all other
            // methods.
            if (TorqueThreshold != null)
            {
                TorqueThreshold.IsConfiguredWriteable = HomingTorqueLimitIsEnabled && ParametersWritable;
                TorqueThreshold.IsDisabledByUser = !HomingTorqueLimitIsEnabled;
            }

            if (WindowTimeTorqueThreshold != null)
            {
                WindowTimeTorqueThreshold.IsConfiguredWriteable = HomingTorqueLimitIsEnabled && ParametersWritable;
                WindowTimeTorqueThreshold.IsDisabledByUser = !HomingTorqueLimitIsEnabled;
            }
        }

        private void DriveConfigurationChangedAction(SdkMessageArgs obj)
        {
            // Each drive configuration message refreshes the axis flags and queues a new axis type
            // lookup; it does not refetch AxisComponent.
            OnPropertyChanged("IsAxisUnlimited");
            OnPropertyChanged("IsAxisLinearForCombobox");
            OnPropertyChanged("AxisGraphicDisplayed");
            ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisType);
        }

        private void IsApplyingDriveComponentChangedMethod(DataMessageArgs<bool> dataMessageArgs)
        {
            // Data false is taken as the end of applying. Only then, and only when the page is
            // displayed with no component yet, is the container fetched, which runs UpdateValues
            // and UpdateUI through the setter.
            if (!dataMessageArgs.Data && IsDisplayed && AxisComponent == null)
            {
                //On finished configuration of the drive, the axisComponent has to be updated.
                AxisComponent = ((LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer);
            }

            OnPropertyChanged("IsAxisUnlimited");
            OnPropertyChanged("IsAxisLinearForCombobox");
            OnPropertyChanged("AxisGraphicDisplayed");
            ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisType);
        }

        private void CreateThumbItems()
        {
            // Returns before clearing, so with an unconfigured device the previous thumbs and
            // their references stay in place.
            if (IsDeviceConfigured?.GetAs<bool>() != true)
            {
                return;
            }

            // All references are reset before the component check. Without a component the slider
            // therefore ends with no thumbs, and every selection flag reads false.
            _thumbItems.Clear();

            _negativeSoftwareLimitThumbItem = null;
            _positiveSoftwareLimitThumbItem = null;
            _axisZeroPointThumbItem = null;
            _referenceThumbItem = null;

            if (AxisComponent == null)
            {
                return;
            }

            // Reference
            _referenceThumbItem = new ThumbItem
            {
                ThumbItemReferenceType = ThumbItemReferenceType.Positive,
                Position = ReferencePosition,
                GraspType = LinearAxisSlider.GraspType.RightEnd,
                Margin = new System.Windows.Thickness(0, 0, 0, 10)
            };
            // The collection order is reference, zero point, then the two limits, and each thumb's
            // PositionChanged feeds its matching property. The reference is anchored at the
            // positive side, the zero point at the negative side.
            _referenceThumbItem.PositionChanged += OnReferenceThumbItemPositionChanged;
            _thumbItems.Add(_referenceThumbItem);

            // Axis zero
            _axisZeroPointThumbItem = new ThumbItem
            {
                ThumbItemReferenceType = ThumbItemReferenceType.Negative,
                Position = SliderAxisZeroPoint,
                GraspType = LinearAxisSlider.GraspType.LeftEnd,
                Margin = new System.Windows.Thickness(0, 0, 0, -10)
            };
            _axisZeroPointThumbItem.PositionChanged += OnAxisZeroThumbItemPositionChanged;
            _thumbItems.Add(_axisZeroPointThumbItem);

            // Software Limits
            if (SoftwareLimitsEnabled?.ObjectValue is bool && (bool)SoftwareLimitsEnabled.ObjectValue)
            {
                // Limit thumbs exist only when SoftwareLimitsEnabled holds a boxed true. Otherwise
                // their references stay null and their selection flags read false.
                _negativeSoftwareLimitThumbItem = new ThumbItem
                {
                    Position = SliderNegativeSoftwareLimit,
                    Text = "-",
                    GraspType = LinearAxisSlider.GraspType.Center,
                    Margin = new System.Windows.Thickness(0, 0, 0, -30)
                };
                _negativeSoftwareLimitThumbItem.PositionChanged += OnNegativeSoftwareLimitThumbItemPositionChanged;
                _thumbItems.Add(_negativeSoftwareLimitThumbItem);

                _positiveSoftwareLimitThumbItem = new ThumbItem
                {
                    Position = SliderPositiveSoftwareLimit,
                    Text = "+",
                    GraspType = LinearAxisSlider.GraspType.Center,
                    Margin = new System.Windows.Thickness(0, 0, 0, -30)
                };
                _positiveSoftwareLimitThumbItem.PositionChanged += OnPositiveSoftwareLimitThumbItemPositionChanged;
                _thumbItems.Add(_positiveSoftwareLimitThumbItem);
            }

            // The selection flags compare against the new references, so their bindings are
            // refreshed after the rebuild.
            OnPropertyChanged("IsAxisZeroPointThumbItemSelected");
            OnPropertyChanged("IsNegativeSoftwareLimitThumbItemSelected");
            OnPropertyChanged("IsPositiveSoftwareLimitThumbItemSelected");
        }

        private void CreateCommands()
        {
            // Each command is created only once. The lambdas read the thumb fields when they run,
            // so they act on the thumbs from the latest CreateThumbItems run, or set a null
            // selection when that thumb does not exist.
            if (AxisZeroPointGotFocusCommand == null)
            {
                AxisZeroPointGotFocusCommand = new RelayCommand((a) =>
                {
                    SelectedThumbItem = _axisZeroPointThumbItem;
                });
            }

            if (AxisZeroPointLostFocusCommand == null)
            {
                AxisZeroPointLostFocusCommand = new RelayCommand((a) =>
                {
                    // The selection is cleared only if this thumb is still the selected one, so a
                    // selection already taken by another box is kept.
                    if (Equals(SelectedThumbItem, _axisZeroPointThumbItem))
                    {
                        SelectedThumbItem = null;
                    }
                });
            }

            if (NegativeSoftwareLimitGotFocusCommand == null)
            {
                NegativeSoftwareLimitGotFocusCommand = new RelayCommand((a) =>
                {
                    SelectedThumbItem = _negativeSoftwareLimitThumbItem;
                });
            }

            if (NegativeSoftwareLimitLostFocusCommand == null)
            {
                NegativeSoftwareLimitLostFocusCommand = new RelayCommand((a) =>
                {
                    if (Equals(SelectedThumbItem, _negativeSoftwareLimitThumbItem))
                    {
                        SelectedThumbItem = null;
                    }
                });
            }

            if (PositiveSoftwareLimitGotFocusCommand == null)
            {
                PositiveSoftwareLimitGotFocusCommand = new RelayCommand((a) =>
                {
                    SelectedThumbItem = _positiveSoftwareLimitThumbItem;
                });
            }

            if (PositiveSoftwareLimitLostFocusCommand == null)
            {
                PositiveSoftwareLimitLostFocusCommand = new RelayCommand((a) =>
                {
                    if (Equals(SelectedThumbItem, _positiveSoftwareLimitThumbItem))
                    {
                        SelectedThumbItem = null;
                    }
                });
            }
        }

        private void OnNegativeSoftwareLimitThumbItemPositionChanged(object sender, ValueChangedEventArgs<double> e)
        {
            // The dragged position goes through the slider setter, which writes back only while
            // this thumb is selected. The arrow update is queued after it.
            if (sender is ThumbItem)
            {
                SliderNegativeSoftwareLimit = e.NewValue;

                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        private void OnPositiveSoftwareLimitThumbItemPositionChanged(object sender, ValueChangedEventArgs<double> e)
        {
            // Same flow for the positive limit thumb.
            if (sender is ThumbItem)
            {
                SliderPositiveSoftwareLimit = e.NewValue;

                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        private void OnAxisZeroThumbItemPositionChanged(object sender, ValueChangedEventArgs<double> e)
        {
            if (sender is ThumbItem)
            {
                // Same flow for the zero point thumb.
                SliderAxisZeroPoint = e.NewValue;

                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        private void OnReferenceThumbItemPositionChanged(object sender, ValueChangedEventArgs<double> e)
        {
            if (sender is ThumbItem)
            {
                // The ReferencePosition setter already queues SetMeasureArrow, so this adds a
                // second queued call.
                ReferencePosition = e.NewValue;

                ApplicationDispatcher.Current?.InvokeAsync(SetMeasureArrow);
            }
        }

        private void DriveComponentsOnConfigurationContainerChanged(object sender, EventArgs eventArgs)
        {
            // Ignored while the page is not displayed; ResumeAsync fetches the component on the
            // next display.
            if (IsDisplayed)
            {
                AxisComponent = ((LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer);
            }
        }
        #region Axis

        protected IAxisConfigurationContainer AxisComponent
        {
            get
            {
                return _axisComponent;
            }

            set
            {
                // Every assignment reruns UpdateValues and UpdateUI, including null and an
                // unchanged value.
                _axisComponent = value;
                UpdateValues();
                UpdateUI();
                OnPropertyChanged("AxisComponent");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Axis graphic is displayed.
        /// </summary>
        public bool AxisGraphicDisplayed
        {
            get
            {
                // Example: with a configured device, a live user interface and an unlimited axis,
                // the graphic is hidden when the axis is null, the axis is user defined, or the
                // page is not displayed. A limited axis shows the graphic whenever the device is
                // configured and the interface is not disposed.
                var deviceIsConfigured = IsDeviceConfigured?.GetAs<bool>() ?? false;
                var userInterfaceIsDisposed = UserInterface?.IsDisposed ?? true;
                var set = (AxisComponent?.Axis == null) || AxisComponent.Axis.IsUserDefinedAxis || !IsDisplayed;
                var axisHasSlider = IsAxisUnlimited;

                return deviceIsConfigured && !userInterfaceIsDisposed && !(set && axisHasSlider);
            }
        }

        private void UpdateAxisType()
        {
            // The axis is read from the drive components directly, not through AxisComponent.
            var axis = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis;

            // A known type ID decides, and IDs not listed leave AxisType unchanged. Without an ID,
            // a non-linear axis counts as gear rack, and anything else, including a null axis,
            // counts as linear.
            if (axis != null && axis.AxisTypeID.HasValue)
            {
                switch (axis.AxisTypeID.Value)
                {
                    case 1: // AxisType_GANTRY_LINEAR
                    case 2: // AxisType_LINEAR
                    case 4: // AxisType_REEL_MASTER
                    case 5: // AxisType_ROTARY_MOD_REEL_MASTER
                    case 6: // AxisType_ROTARY_MODULO
                        AxisType = AxisType.Linear;
                        return;
                    case 3: // AxisType_ROTARY
                        AxisType = AxisType.Angle360;
                        return;
                    case 9: // GearRack
                        AxisType = AxisType.GearRack;
                        return;
                    default:
                        return;
                }
            }
            else if (axis != null && !axis.Linear)
            {
                AxisType = AxisType.GearRack;
            }
            else
            {
                AxisType = AxisType.Linear;
            }
        }

        private void UpdateReferencePosition()
        {
            // Positive homing puts the reference at 0 and any other direction at the working
            // stroke, for example 400 for a stroke of 400.
            if (HomingDirectionPositive)
            {
                ReferencePosition = 0;
            }
            else
            {
                ReferencePosition = SliderAxisWorkingStroke;
            }

            // A blocked homing method clears the selection and makes the reference thumb
            // unselectable; the thumb stays in the collection.
            if (HomingBlocked)
            {
                SelectedThumbItem = null;
            }

            if (_referenceThumbItem != null)
            {
                _referenceThumbItem.IsSelectable = !HomingBlocked;
            }
        }

        private void UpdateAxisSlider()
        {
            // Refreshes every slider-related binding, then pushes the current values onto the
            // existing thumbs.
            OnPropertyChanged("IsAxisUnlimited");
            OnPropertyChanged("IsAxisLinearForCombobox");
            OnPropertyChanged("AxisGraphicDisplayed");
            OnPropertyChanged("SliderAxisZeroPoint");
            OnPropertyChanged("SliderNegativeSoftwareLimit");
            OnPropertyChanged("SliderPositiveSoftwareLimit");
            OnPropertyChanged("SkidPosition");
            OnPropertyChanged("PositionSliderReferenceType");
            OnPropertyChanged("FullRangeText");
            OnPropertyChanged("ProgressText");
            OnPropertyChanged("SliderAxisWorkingStroke");
            OnPropertyChanged("AxisType");
            OnPropertyChanged("ThumbItems");
            OnPropertyChanged("TickFrequency");
            OnPropertyChanged("ReferencePosition");
            OnPropertyChanged("RotativeMode");
            OnPropertyChanged("SelectedThumbItem");
            OnPropertyChanged("UsableStrokeIsValid");

            // A position is reassigned only when it differs exactly from the slider value, so
            // unchanged thumbs are not set again.
            if (_axisZeroPointThumbItem != null && !Equals(_axisZeroPointThumbItem.Position, SliderAxisZeroPoint))
            {
                _axisZeroPointThumbItem.Position = SliderAxisZeroPoint;
            }

            if (_negativeSoftwareLimitThumbItem != null && !Equals(_negativeSoftwareLimitThumbItem.Position, SliderNegativeSoftwareLimit))
            {
                _negativeSoftwareLimitThumbItem.Position = SliderNegativeSoftwareLimit;
            }

            if (_positiveSoftwareLimitThumbItem != null && !Equals(_positiveSoftwareLimitThumbItem.Position, SliderPositiveSoftwareLimit))
            {
                _positiveSoftwareLimitThumbItem.Position = SliderPositiveSoftwareLimit;
            }

            if (_referenceThumbItem != null && !Equals(_referenceThumbItem.Position, ReferencePosition))
            {
                _referenceThumbItem.Position = ReferencePosition;
            }
        }

        private void UpdateValues()
        {
            // Update Slider values
            SliderAxisZeroPoint = GetAsWithOffset(AxisZeroPoint, 1.0);
            SliderNegativeSoftwareLimit = GetAsWithOffset(NegativeSoftwareLimit, 1.0);
            SliderPositiveSoftwareLimit = GetAsWithOffset(PositiveSoftwareLimit, 1.0);

            // The three slider assignments above run at once. The thumb rebuild, the axis type
            // lookup, the reference update and the slider refresh are queued in that order, so
            // UpdateAxisSlider pushes values onto the thumbs that CreateThumbItems rebuilt.
            ApplicationDispatcher.Current?.InvokeAsync(CreateThumbItems);

            ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisType);

            ApplicationDispatcher.Current?.InvokeAsync(UpdateReferencePosition);

            ApplicationDispatcher.Current?.InvokeAsync(UpdateAxisSlider);
        }

        private void UpdateUI()
        {
            // Raises notifications so bindings reread the axis flags, the homing and motion
            // parameters, the limits and the selection flags.
            OnPropertyChanged("IsAxisUnlimited");
            OnPropertyChanged("IsAxisLinearForCombobox");
            OnPropertyChanged("AxisGraphicDisplayed");
            OnPropertyChanged("HomingMethod");
            OnPropertyChanged("GoToZeroAfterHoming");
            OnPropertyChanged("VelocityUnitText");
            OnPropertyChanged("AccelerationUnitText");
            OnPropertyChanged("JerkUnitText");
            OnPropertyChanged("CrawlVelocity");
            OnPropertyChanged("CrawlAcceleration");
            OnPropertyChanged("CrawlJerk");
            OnPropertyChanged("SearchVelocity");
            OnPropertyChanged("SearchAcceleration");
            OnPropertyChanged("SearchJerk");
            OnPropertyChanged("RunningVelocity");
            OnPropertyChanged("RunningAcceleration");
            OnPropertyChanged("RunningJerk");
            OnPropertyChanged("TorqueThreshold");
            OnPropertyChanged("WindowTimeTorqueThreshold");
            OnPropertyChanged("Deceleration");
            OnPropertyChanged("Jerk");
            OnPropertyChanged("LowerVelocityLimit");
            OnPropertyChanged("UpperVelocityLimit");
            OnPropertyChanged("LowerCurrentLimit");
            OnPropertyChanged("UpperCurrentLimit");
            OnPropertyChanged("AxisZeroPoint");
            OnPropertyChanged("SoftwareLimitsEnabled");
            OnPropertyChanged("NegativeSoftwareLimit");
            OnPropertyChanged("PositiveSoftwareLimit");
            OnPropertyChanged("IsNegativeSoftwareLimitThumbItemSelected");
            OnPropertyChanged("IsPositiveSoftwareLimitThumbItemSelected");
            OnPropertyChanged("IsAxisZeroPointThumbItemSelected");
        }

        /// <summary>
        /// Sets the parameter wrapper value with offset.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="toolParameterWrapper">The tool parameter wrapper.</param>
        /// <param name="value">The value.</param>
        private void SetAsWithOffset<TValue>(ToolParameterWrapper toolParameterWrapper, TValue value)
        {
            // Picks the unit by axis kind: "m" for linear and "r" for non-linear. While the
            // graphic is hidden the flag is null, so no unit is chosen and the value is not
            // written.
            var physicalQuantity = toolParameterWrapper?.ToolParameter?.PhysicalQuantity;
            PhysicalUnitDefinition unitDefinition = null;

            if (IsAxisLinearForInteractiveGraphic == true)
            {
                unitDefinition = physicalQuantity?.UnitDefinitions?.Where(item => item.XmlSymbol == MeterSymbol).FirstOrDefault();
            }
            else if (IsAxisLinearForInteractiveGraphic == false)
            {
                unitDefinition = physicalQuantity?.UnitDefinitions?.Where(item => item.XmlSymbol == RevolutionSymbol).FirstOrDefault();
            }

            // Without a matching unit definition the call does nothing.
            if (unitDefinition != null)
            {
                toolParameterWrapper.SetAsWithOffset(value, unitDefinition);
            }
        }

        protected void UpdateDefaults(bool resetToDefault = false)
        {
            // Runs the extra default-reset command of each position parameter. All three wrappers
            // must be set.
            AxisZeroPoint.AdditionalDefaultResetButtonCommand.Execute(null);
            NegativeSoftwareLimit.AdditionalDefaultResetButtonCommand.Execute(null);
            PositiveSoftwareLimit.AdditionalDefaultResetButtonCommand.Execute(null);
        }

        /// <summary>
        /// Gets the value of a parameter wrapper with offset.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="toolParameterWrapper">The tool parameter wrapper.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The value with offset.</returns>
        private TValue GetAsWithOffset<TValue>(ToolParameterWrapper toolParameterWrapper, TValue defaultValue)
        {
            // Uses the same unit choice as SetAsWithOffset. The default is returned when the
            // graphic is hidden, no unit matches, or the wrapper is null; for example, with the
            // graphic hidden the slider readers get 1.0.
            var physicalQuantity = toolParameterWrapper?.ToolParameter?.PhysicalQuantity;
            PhysicalUnitDefinition unitDefinition = null;

            if (IsAxisLinearForInteractiveGraphic == true)
            {
                unitDefinition = physicalQuantity?.UnitDefinitions?.Where(item => item.XmlSymbol == MeterSymbol).FirstOrDefault();
            }
            else if (IsAxisLinearForInteractiveGraphic == false)
            {
                unitDefinition = physicalQuantity?.UnitDefinitions?.Where(item => item.XmlSymbol == RevolutionSymbol).FirstOrDefault();
            }

            if (unitDefinition != null && toolParameterWrapper != null)
            {
                return toolParameterWrapper.GetAsWithOffset<TValue>(unitDefinition);
            }

            return defaultValue;
        }

        private void SetMeasureArrow()
        {
            // The arrow is hidden only when the configured flag exists and reads false; a null
            // flag lets the arrow be drawn.
            if (IsDeviceConfigured != null && IsDeviceConfigured.GetAs<bool>() == false)
            {
                MeasureArrowVisibility = MeasureArrowVisibility.None;
                return;
            }

            if (AxisType == AxisType.GearRack)
            {
                MeasureArrowUnitText = RevolutionSymbol; // r
            }
            else
            {
                MeasureArrowUnitText = MillimeterSymbol; // mm
            }

            // The selected thumb decides the arrow, checked in the order zero point, negative
            // limit, positive limit, reference. The arrow always starts at 0 and ends at that
            // thumb's position.
            if (_axisZeroPointThumbItem != null && Equals(SelectedThumbItem, _axisZeroPointThumbItem))
            {
                MeasureArrowVisibility = MeasureArrowVisibility.ZeroPoint;
                MeasureArrowStartValue = 0;
                MeasureArrowEndValue = _axisZeroPointThumbItem.Position;
                MeasureArrowStrokeType = StrokeType.Solid;
            }
            else if (_negativeSoftwareLimitThumbItem != null && Equals(SelectedThumbItem, _negativeSoftwareLimitThumbItem))
            {
                MeasureArrowVisibility = MeasureArrowVisibility.Negative;
                MeasureArrowStartValue = 0;
                MeasureArrowEndValue = _negativeSoftwareLimitThumbItem.Position;
                MeasureArrowStrokeType = StrokeType.Solid;
            }
            else if (_positiveSoftwareLimitThumbItem != null && Equals(SelectedThumbItem, _positiveSoftwareLimitThumbItem))
            {
                MeasureArrowVisibility = MeasureArrowVisibility.Negative;
                MeasureArrowStartValue = 0;
                MeasureArrowEndValue = _positiveSoftwareLimitThumbItem.Position;
                MeasureArrowStrokeType = StrokeType.Solid;
            }
            else if (_referenceThumbItem != null && Equals(SelectedThumbItem, _referenceThumbItem))
            {
                MeasureArrowVisibility = MeasureArrowVisibility.Reference;
                MeasureArrowStartValue = 0;
                MeasureArrowEndValue = _referenceThumbItem.Position;
                // The reference arrow is dotted, except on gear rack axes where it is solid.
                MeasureArrowStrokeType = AxisType == AxisType.GearRack ? StrokeType.Solid : StrokeType.Dot;
            }
            else
            {
                // With no matching selection the arrow is hidden.
                MeasureArrowVisibility = MeasureArrowVisibility.None;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
