/*
 * Keeps one ToolParameterWrapper for each axis and homing setting. Each one overrides a member of
 * AxisPageViewModel and is tagged with a RepresentsParameter identifier string. Data comes in only
 * through the property setters, and every setter works the same way: it stores the wrapper in a
 * private backing field, then raises a property-changed notification so bound views read it again.
 * No setter reads or changes another property, so wrappers can be assigned in any order. Beyond
 * storage, the class holds only two boolean overrides, and both pass the given EnumEntry to
 * CommonFormulaKnowledge and return its answer.
 */
using Zallevia.Tool.CmmtAs.CommonLib.FormulaKnowledge;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// Defines the view model for the AxisPage.
    /// </summary>
    public class CmmtAsAxisPageViewModel : AxisPageViewModel
    {
        #region Toolparameter
        /// <summary>
        /// Backing field for HomingMethod. Like every field in this region, it is written only by
        /// its own property's setter, so it stays null until a wrapper is assigned, and readers
        /// must allow for that.
        /// </summary>
        private ToolParameterWrapper _homingMethod;
        /// <summary>
        /// The attribute carries the identifier string that ties this wrapper to one drive
        /// parameter. Each property in the region has a different identifier, so a block copied
        /// without changing the string would tag two properties with the same parameter.
        /// </summary>
        [RepresentsParameter("P1.8417.0.0")]
        public override ToolParameterWrapper HomingMethod
        {
            get
            {
                return _homingMethod;
            }
            set
            {
                _homingMethod = value;
                // The setter has no equality check, so this fires on every assignment, even when
                // the same wrapper is set again. nameof keeps the event name matching the property
                // if the property is renamed.
                this.OnPropertyChanged(nameof(HomingMethod));
            }
        }

        private ToolParameterWrapper _goToZeroAfterHoming;
        [RepresentsParameter("P1.841.0.0")]
        public override ToolParameterWrapper GoToZeroAfterHoming
        {
            get
            {
                return _goToZeroAfterHoming;
            }
            set
            {
                _goToZeroAfterHoming = value;
                // Every setter stores first and notifies second. Notifying before the store would
                // let a bound listener read the old wrapper.
                this.OnPropertyChanged(nameof(GoToZeroAfterHoming));
            }
        }

        private ToolParameterWrapper _toggleRotationDirection;
        [RepresentsParameter("P1.1170.0.0")]
        public override ToolParameterWrapper ToggleRotationDirection
        {
            get
            {
                return _toggleRotationDirection;
            }
            set
            {
                _toggleRotationDirection = value;
                this.OnPropertyChanged(nameof(ToggleRotationDirection));
            }
        }

        /// <summary>
        /// The crawl, search and running groups each hold separate velocity, acceleration and jerk
        /// wrappers. Every member has its own field and identifier, so no two properties share
        /// state.
        /// </summary>
        private ToolParameterWrapper _crawlVelocity;
        [RepresentsParameter("P1.846.0.0")]
        public override ToolParameterWrapper CrawlVelocity
        {
            get
            {
                return _crawlVelocity;
            }
            set
            {
                _crawlVelocity = value;
                this.OnPropertyChanged(nameof(CrawlVelocity));
            }
        }

        private ToolParameterWrapper _crawlAcceleration;
        [RepresentsParameter("P1.847.0.0")]
        public override ToolParameterWrapper CrawlAcceleration
        {
            get
            {
                return _crawlAcceleration;
            }
            set
            {
                _crawlAcceleration = value;
                this.OnPropertyChanged(nameof(CrawlAcceleration));
            }
        }

        private ToolParameterWrapper _crawlJerk;
        [RepresentsParameter("P1.848.0.0")]
        public override ToolParameterWrapper CrawlJerk
        {
            get
            {
                return _crawlJerk;
            }
            set
            {
                _crawlJerk = value;
                this.OnPropertyChanged(nameof(CrawlJerk));
            }
        }

        private ToolParameterWrapper _searchVelocity;
        [RepresentsParameter("P1.843.0.0")]
        public override ToolParameterWrapper SearchVelocity
        {
            get
            {
                return _searchVelocity;
            }
            set
            {
                _searchVelocity = value;
                this.OnPropertyChanged(nameof(SearchVelocity));
            }
        }

        private ToolParameterWrapper _searchAcceleration;
        [RepresentsParameter("P1.844.0.0")]
        public override ToolParameterWrapper SearchAcceleration
        {
            get
            {
                return _searchAcceleration;
            }
            set
            {
                _searchAcceleration = value;
                this.OnPropertyChanged(nameof(SearchAcceleration));
            }
        }

        private ToolParameterWrapper _searchJerk;
        [RepresentsParameter("P1.845.0.0")]
        public override ToolParameterWrapper SearchJerk
        {
            get
            {
                return _searchJerk;
            }
            set
            {
                _searchJerk = value;
                this.OnPropertyChanged(nameof(SearchJerk));
            }
        }

        private ToolParameterWrapper _runningVelocity;
        [RepresentsParameter("P1.849.0.0")]
        public override ToolParameterWrapper RunningVelocity
        {
            get
            {
                return _runningVelocity;
            }
            set
            {
                _runningVelocity = value;
                this.OnPropertyChanged(nameof(RunningVelocity));
            }
        }

        private ToolParameterWrapper _runningAcceleration;
        [RepresentsParameter("P1.8410.0.0")]
        public override ToolParameterWrapper RunningAcceleration
        {
            get
            {
                return _runningAcceleration;
            }
            set
            {
                _runningAcceleration = value;
                this.OnPropertyChanged(nameof(RunningAcceleration));
            }
        }

        private ToolParameterWrapper _runningJerk;
        [RepresentsParameter("P1.8411.0.0")]
        public override ToolParameterWrapper RunningJerk
        {
            get
            {
                return _runningJerk;
            }
            set
            {
                _runningJerk = value;
                this.OnPropertyChanged(nameof(RunningJerk));
            }
        }

        private ToolParameterWrapper _torqueThreshold;
        [RepresentsParameter("P1.8414.0.0")]
        public override ToolParameterWrapper TorqueThreshold
        {
            get
            {
                return _torqueThreshold;
            }
            set
            {
                _torqueThreshold = value;
                this.OnPropertyChanged(nameof(TorqueThreshold));
            }
        }

        private ToolParameterWrapper _windowTimeTorqueThreshold;
        [RepresentsParameter("P1.8415.0.0")]
        public override ToolParameterWrapper WindowTimeTorqueThreshold
        {
            get
            {
                return _windowTimeTorqueThreshold;
            }
            set
            {
                _windowTimeTorqueThreshold = value;
                this.OnPropertyChanged(nameof(WindowTimeTorqueThreshold));
            }
        }

        /// <summary>
        /// This name ends in ToolParameterWrapper, unlike its neighbours. Because it overrides a
        /// base member, renaming it here alone would stop it from overriding and break the build.
        /// </summary>
        private ToolParameterWrapper _timeoutOfHomingToolParameterWrapper;
        [RepresentsParameter("P1.842.0.0")]
        public override ToolParameterWrapper TimeoutOfHomingToolParameterWrapper
        {
            get
            {
                return _timeoutOfHomingToolParameterWrapper;
            }
            set
            {
                _timeoutOfHomingToolParameterWrapper = value;
                this.OnPropertyChanged(nameof(TimeoutOfHomingToolParameterWrapper));
            }
        }

        private ToolParameterWrapper _deceleration;
        [RepresentsParameter("P1.12101.0.0")]
        public override ToolParameterWrapper Deceleration
        {
            get
            {
                return _deceleration;
            }
            set
            {
                _deceleration = value;
                this.OnPropertyChanged(nameof(Deceleration));
            }
        }

        private ToolParameterWrapper _jerk;
        [RepresentsParameter("P1.12111.0.0")]
        public override ToolParameterWrapper Jerk
        {
            get
            {
                return _jerk;
            }
            set
            {
                _jerk = value;
                this.OnPropertyChanged(nameof(Jerk));
            }
        }

        /// <summary>
        /// The lower and upper limits for velocity, torque and current are stored as given. This
        /// class never compares a lower wrapper with its upper partner.
        /// </summary>
        private ToolParameterWrapper _lowerVelocityLimit;
        [RepresentsParameter("P1.850.0.0")]
        public override ToolParameterWrapper LowerVelocityLimit
        {
            get
            {
                return _lowerVelocityLimit;
            }
            set
            {
                _lowerVelocityLimit = value;
                this.OnPropertyChanged(nameof(LowerVelocityLimit));
            }
        }

        private ToolParameterWrapper _upperVelocityLimit;
        [RepresentsParameter("P1.851.0.0")]
        public override ToolParameterWrapper UpperVelocityLimit
        {
            get
            {
                return _upperVelocityLimit;
            }
            set
            {
                _upperVelocityLimit = value;
                this.OnPropertyChanged(nameof(UpperVelocityLimit));
            }
        }

        private ToolParameterWrapper _lowerTorqueLimit;
        [RepresentsParameter("P1.852.0.0")]
        public override ToolParameterWrapper LowerTorqueLimit
        {
            get
            {
                return _lowerTorqueLimit;
            }
            set
            {
                _lowerTorqueLimit = value;
                this.OnPropertyChanged(nameof(LowerTorqueLimit));
            }
        }

        private ToolParameterWrapper _upperTorqueLimit;
        [RepresentsParameter("P1.853.0.0")]
        public override ToolParameterWrapper UpperTorqueLimit
        {
            get
            {
                return _upperTorqueLimit;
            }
            set
            {
                _upperTorqueLimit = value;
                this.OnPropertyChanged(nameof(UpperTorqueLimit));
            }
        }

        private ToolParameterWrapper _lowerCurrentLimit;
        [RepresentsParameter("P1.854.0.0")]
        public override ToolParameterWrapper LowerCurrentLimit
        {
            get
            {
                return _lowerCurrentLimit;
            }
            set
            {
                _lowerCurrentLimit = value;
                this.OnPropertyChanged(nameof(LowerCurrentLimit));
            }
        }

        private ToolParameterWrapper _upperCurrentLimit;
        [RepresentsParameter("P1.855.0.0")]
        public override ToolParameterWrapper UpperCurrentLimit
        {
            get
            {
                return _upperCurrentLimit;
            }
            set
            {
                _upperCurrentLimit = value;
                this.OnPropertyChanged(nameof(UpperCurrentLimit));
            }
        }

        private ToolParameterWrapper _axisZeroPoint;
        [RepresentsParameter("P1.8416.0.0")]
        public override ToolParameterWrapper AxisZeroPoint
        {
            get
            {
                return _axisZeroPoint;
            }
            set
            {
                _axisZeroPoint = value;
                this.OnPropertyChanged(nameof(AxisZeroPoint));
            }
        }

        /// <summary>
        /// The software limits and SoftwareLimitsEnabled are assigned independently. Setting either
        /// limit leaves the enabled wrapper as it was, and setting the enabled wrapper leaves the
        /// limits as they were.
        /// </summary>
        private ToolParameterWrapper _negativeSoftwareLimit;
        [RepresentsParameter("P1.4629.0.0")]
        public override ToolParameterWrapper NegativeSoftwareLimit
        {
            get
            {
                return _negativeSoftwareLimit;
            }
            set
            {
                _negativeSoftwareLimit = value;
                this.OnPropertyChanged(nameof(NegativeSoftwareLimit));
            }
        }

        private ToolParameterWrapper _positiveSoftwareLimit;
        [RepresentsParameter("P1.4630.0.0")]
        public override ToolParameterWrapper PositiveSoftwareLimit
        {
            get
            {
                return _positiveSoftwareLimit;
            }
            set
            {
                _positiveSoftwareLimit = value;
                this.OnPropertyChanged(nameof(PositiveSoftwareLimit));
            }
        }

        /// <summary>
        /// This flag is held as a wrapper, not a bool, so the configured state is read through the
        /// wrapper rather than from the property itself.
        /// </summary>
        private ToolParameterWrapper _isDeviceConfigured;
        [RepresentsParameter("P1.1207.0.0")]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get
            {
                return _isDeviceConfigured;
            }
            set
            {
                _isDeviceConfigured = value;
                this.OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        /// <summary>
        /// Stored and notified like the others. No code in this class links it to the limit
        /// wrappers above.
        /// </summary>
        private ToolParameterWrapper _unlimited;
        [RepresentsParameter("P1.2424.0.0")]
        public override ToolParameterWrapper Unlimited
        {
            get
            {
                return _unlimited;
            }
            set
            {
                _unlimited = value;
                this.OnPropertyChanged(nameof(Unlimited));
            }
        }

        private ToolParameterWrapper _softwareLimitsEnabled;
        [RepresentsParameter("P1.4628.0.0")]
        public override ToolParameterWrapper SoftwareLimitsEnabled
        {
            get
            {
                return _softwareLimitsEnabled;
            }
            set
            {
                _softwareLimitsEnabled = value;
                this.OnPropertyChanged(nameof(SoftwareLimitsEnabled));
            }
        }

        private ToolParameterWrapper _axisWorkingStroke;
        [RepresentsParameter("P1.1196.0.0")]
        public override ToolParameterWrapper AxisWorkingStroke
        {
            get
            {
                return _axisWorkingStroke;
            }
            set
            {
                _axisWorkingStroke = value;
                this.OnPropertyChanged(nameof(AxisWorkingStroke));
            }
        }

        /// <summary>
        /// AxisId is the last wrapper in the region. A setting added later needs the same field,
        /// attribute, override and notify pattern so its binding refreshes.
        /// </summary>
        private ToolParameterWrapper _axisId;
        [RepresentsParameter("P1.1191.0.0")]
        public override ToolParameterWrapper AxisId
        {
            get
            {
                return _axisId;
            }
            set
            {
                _axisId = value;
                this.OnPropertyChanged(nameof(AxisId));
            }
        }
        #endregion

        /// <summary>
        /// Passes the selected EnumEntry straight to CommonFormulaKnowledge and returns its result.
        /// This class therefore holds no rule of its own about which entries count as positive.
        /// </summary>
        protected override bool IsHomingDirectionPositive(EnumEntry objectValue)
        {
            return CommonFormulaKnowledge.IsHomingDirectionPositive(objectValue);
        }

        /// <summary>
        /// Works the same way as the direction check. The argument is not checked here, so a null
        /// entry reaches the shared helper unchanged.
        /// </summary>
        protected override bool IsHomingBlocked(EnumEntry objectValue)
        {
            return CommonFormulaKnowledge.IsHomingBlocked(objectValue);
        }
    }
}
