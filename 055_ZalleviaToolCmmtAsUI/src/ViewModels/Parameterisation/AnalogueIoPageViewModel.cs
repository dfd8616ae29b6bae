/*
 * Holds eighteen ToolParameterWrapper properties for a parameterisation page, six each for torque,
 * speed and position control: analogue gain, offset, window range, first and second derivative
 * limits of a gradient limiter, and bypass. Each property carries a RepresentsParameter id with
 * EssentialType.Default and raises OnPropertyChanged from its setter. Nothing in this class
 * assigns the properties itself. The constructor sets the page state to unlocked, and every
 * lifecycle and validation override is left empty, so the class adds no behaviour beyond storing
 * the wrappers and announcing each change.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    using Drives.Interfaces.UserInterface;
    using Drives.UIBase.Attributes;
    using Drives.UIBase.Helpers;
    using Zallevia.Tool.CmmtAs.CommonLib;

    /// <summary>
    /// The overrides at the end fill in members declared by ParameterisationPageViewModel, and
    /// every one of them is left with an empty body here.
    /// </summary>
    public class AnalogueIoPageViewModel : ParameterisationPageViewModel
    {
        #region Constructors

        /// <summary>
        /// Defines the type of state to display inside the loaded ParameterisationPage
        /// Initial value: PageState.Unlocked
        /// </summary>
        public AnalogueIoPageViewModel() : base() => PageStateDisplay = PageState.Unlocked;

        #endregion

        #region Parameter

        /// <summary>
        /// All backing fields start as null, so a binding reads null for any wrapper until
        /// something outside this class sets the matching property.
        /// </summary>
        private ToolParameterWrapper _torqueControlAnalogGainWrapper;

        private ToolParameterWrapper _torqueControlAnalogOffsetWrapper;

        private ToolParameterWrapper _torqueControlAnalogWindowRangeWrapper;

        private ToolParameterWrapper _torqueControlGradLimiterFirstDerivativeLimitWrapper;

        private ToolParameterWrapper _torqueControlGradLimiterSecondDerivativeLimitWrapper;

        private ToolParameterWrapper _torqueControlBypassWrapper;

        /// <summary>
        /// The speed-control fields mirror the torque set one for one and keep the same order:
        /// gain, offset, window range, the two limiter derivatives, then bypass.
        /// </summary>
        private ToolParameterWrapper _speedControlAnalogGainWrapper;

        private ToolParameterWrapper _speedControlAnalogOffsetWrapper;

        private ToolParameterWrapper _speedControlAnalogWindowRangeWrapper;

        private ToolParameterWrapper _speedControlGradLimiterFirstDerivativeLimitWrapper;

        private ToolParameterWrapper _speedControlGradLimiterSecondDerivativeLimitWrapper;

        private ToolParameterWrapper _speedControlBypassWrapper;

        /// <summary>
        /// The position-control fields complete the third copy of the same six-field pattern.
        /// </summary>
        private ToolParameterWrapper _positionControlAnalogGainWrapper;

        private ToolParameterWrapper _positionControlAnalogOffsetWrapper;

        private ToolParameterWrapper _positionControlAnalogWindowRangeWrapper;

        private ToolParameterWrapper _positionControlGradLimiterFirstDerivativeLimitWrapper;

        private ToolParameterWrapper _positionControlGradLimiterSecondDerivativeLimitWrapper;

        private ToolParameterWrapper _positionControlBypassWrapper;

        /// <summary>
        /// The ids follow one scheme: the torque set ends in .0, the speed set in .1 and the
        /// position set in .2, while the number after P1 picks the quantity. For example, 995 is
        /// shared by all three gain properties.
        /// </summary>
        [RepresentsParameter("P1.995.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlAnalogGainWrapper
        {
            get => _torqueControlAnalogGainWrapper;
            // The setter stores and notifies without comparing against the old value, so assigning
            // the same wrapper again still raises a change notification.
            set
            {
                _torqueControlAnalogGainWrapper = value;
                // Using nameof ties the notified name to the property, so renaming the property
                // cannot leave a stale string behind.
                OnPropertyChanged(nameof(TorqueControlAnalogGainWrapper));
            }
        }

        [RepresentsParameter("P1.996.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlAnalogOffsetWrapper
        {
            get => _torqueControlAnalogOffsetWrapper;
            set
            {
                _torqueControlAnalogOffsetWrapper = value;
                OnPropertyChanged(nameof(TorqueControlAnalogOffsetWrapper));
            }
        }

        [RepresentsParameter("P1.997.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlAnalogWindowRangeWrapper
        {
            get => _torqueControlAnalogWindowRangeWrapper;
            set
            {
                _torqueControlAnalogWindowRangeWrapper = value;
                OnPropertyChanged(nameof(TorqueControlAnalogWindowRangeWrapper));
            }
        }

        /// <summary>
        /// The ids are not numbered in declaration order. The two gradient-limiter properties use
        /// 992 and 993 and bypass uses 991, all below the 995 to 997 used by gain, offset and
        /// window range.
        /// </summary>
        [RepresentsParameter("P1.992.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlGradLimiterFirstDerivativeLimitWrapper
        {
            get => _torqueControlGradLimiterFirstDerivativeLimitWrapper;
            set
            {
                _torqueControlGradLimiterFirstDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(TorqueControlGradLimiterFirstDerivativeLimitWrapper));
            }
        }

        [RepresentsParameter("P1.993.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlGradLimiterSecondDerivativeLimitWrapper
        {
            get => _torqueControlGradLimiterSecondDerivativeLimitWrapper;
            set
            {
                _torqueControlGradLimiterSecondDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(TorqueControlGradLimiterSecondDerivativeLimitWrapper));
            }
        }

        /// <summary>
        /// The torque bypass closes the .0 group. Its id, like the others, must stay distinct from
        /// the speed and position bypass ids, which differ only in the last segment.
        /// </summary>
        [RepresentsParameter("P1.991.0.0", EssentialType.Default)]
        public ToolParameterWrapper TorqueControlBypassWrapper
        {
            get => _torqueControlBypassWrapper;
            set
            {
                _torqueControlBypassWrapper = value;
                OnPropertyChanged(nameof(TorqueControlBypassWrapper));
            }
        }

        /// <summary>
        /// This id matches TorqueControlAnalogGainWrapper except for the final .1, which keeps the
        /// speed gain a separate entry from the torque gain.
        /// </summary>
        [RepresentsParameter("P1.995.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlAnalogGainWrapper
        {
            get => _speedControlAnalogGainWrapper;
            set
            {
                _speedControlAnalogGainWrapper = value;
                OnPropertyChanged(nameof(SpeedControlAnalogGainWrapper));
            }
        }

        [RepresentsParameter("P1.996.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlAnalogOffsetWrapper
        {
            get => _speedControlAnalogOffsetWrapper;
            set
            {
                _speedControlAnalogOffsetWrapper = value;
                OnPropertyChanged(nameof(SpeedControlAnalogOffsetWrapper));
            }
        }

        [RepresentsParameter("P1.997.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlAnalogWindowRangeWrapper
        {
            get => _speedControlAnalogWindowRangeWrapper;
            set
            {
                _speedControlAnalogWindowRangeWrapper = value;
                OnPropertyChanged(nameof(SpeedControlAnalogWindowRangeWrapper));
            }
        }

        /// <summary>
        /// The speed-limiter properties reuse 992 and 993 with the .1 suffix, the same pairing the
        /// torque limiter uses with .0.
        /// </summary>
        [RepresentsParameter("P1.992.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlGradLimiterFirstDerivativeLimitWrapper
        {
            get => _speedControlGradLimiterFirstDerivativeLimitWrapper;
            set
            {
                _speedControlGradLimiterFirstDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(SpeedControlGradLimiterFirstDerivativeLimitWrapper));
            }
        }

        [RepresentsParameter("P1.993.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlGradLimiterSecondDerivativeLimitWrapper
        {
            get => _speedControlGradLimiterSecondDerivativeLimitWrapper;
            set
            {
                _speedControlGradLimiterSecondDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(SpeedControlGradLimiterSecondDerivativeLimitWrapper));
            }
        }

        [RepresentsParameter("P1.991.0.1", EssentialType.Default)]
        public ToolParameterWrapper SpeedControlBypassWrapper
        {
            get => _speedControlBypassWrapper;
            set
            {
                _speedControlBypassWrapper = value;
                OnPropertyChanged(nameof(SpeedControlBypassWrapper));
            }
        }

        /// <summary>
        /// The position gain ends in .2. Editing the middle number here without the matching torque
        /// and speed entries would put the three sets out of line with each other.
        /// </summary>
        [RepresentsParameter("P1.995.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlAnalogGainWrapper
        {
            get => _positionControlAnalogGainWrapper;
            set
            {
                _positionControlAnalogGainWrapper = value;
                OnPropertyChanged(nameof(PositionControlAnalogGainWrapper));
            }
        }

        [RepresentsParameter("P1.996.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlAnalogOffsetWrapper
        {
            get => _positionControlAnalogOffsetWrapper;
            set
            {
                _positionControlAnalogOffsetWrapper = value;
                OnPropertyChanged(nameof(PositionControlAnalogOffsetWrapper));
            }
        }

        [RepresentsParameter("P1.997.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlAnalogWindowRangeWrapper
        {
            get => _positionControlAnalogWindowRangeWrapper;
            set
            {
                _positionControlAnalogWindowRangeWrapper = value;
                OnPropertyChanged(nameof(PositionControlAnalogWindowRangeWrapper));
            }
        }

        [RepresentsParameter("P1.992.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlGradLimiterFirstDerivativeLimitWrapper
        {
            get => _positionControlGradLimiterFirstDerivativeLimitWrapper;
            set
            {
                _positionControlGradLimiterFirstDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(PositionControlGradLimiterFirstDerivativeLimitWrapper));
            }
        }

        [RepresentsParameter("P1.993.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlGradLimiterSecondDerivativeLimitWrapper
        {
            get => _positionControlGradLimiterSecondDerivativeLimitWrapper;
            set
            {
                _positionControlGradLimiterSecondDerivativeLimitWrapper = value;
                OnPropertyChanged(nameof(PositionControlGradLimiterSecondDerivativeLimitWrapper));
            }
        }

        /// <summary>
        /// This is the last property of the position set. Adding a seventh quantity would mean a
        /// new field, a property and an id in each of the three sets.
        /// </summary>
        [RepresentsParameter("P1.991.0.2", EssentialType.Default)]
        public ToolParameterWrapper PositionControlBypassWrapper
        {
            get => _positionControlBypassWrapper;
            set
            {
                _positionControlBypassWrapper = value;
                OnPropertyChanged(nameof(PositionControlBypassWrapper));
            }
        }

        #endregion
        /// <summary>
        /// The body is empty, so this page takes no action when the online state flips.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Changes to the device data model are ignored here; the wrappers stay as they were last
        /// set.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
        }

        /// <summary>
        /// Changes to the internal data model are also ignored, since no property on this page is
        /// built from internal values.
        /// </summary>
        protected override void InternalDataModelChanged()
        {
        }

        /// <summary>
        /// A change of active role leaves this page untouched.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        /// <summary>
        /// Both this method and SuspendAsync return void and run synchronously. Here neither has
        /// anything to set up or release.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Group availability reports are discarded, so an unavailable group changes nothing in
        /// this class.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single-property availability reports are discarded in the same way.
        /// </summary>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// No property-specific handling is done here; the only reaction to a change is the
        /// notification each setter raises.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
