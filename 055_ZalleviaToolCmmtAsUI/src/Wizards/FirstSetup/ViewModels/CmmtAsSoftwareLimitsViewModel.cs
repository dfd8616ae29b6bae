/*
 * Maps the software limits page of the first setup wizard onto CmmtAs parameters and tells the
 * base class which physical unit definition is the meter for positions. Every wrapper property
 * stores its value and calls OnPropertyChanged with its own name, with the parameter id given in
 * RepresentsParameter. The device configured, homing method and go-to-zero ids are the same ones
 * the homing method page uses, so both pages carry wrappers tagged with the same ids.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsSoftwareLimitsViewModel : SoftwareLimitsViewModel
    {
        /// <summary>
        /// The definition is read from DeviceDescription.PhysicalQuantities.Position on every
        /// access, so nothing is cached in this class.
        /// </summary>
        protected override PhysicalUnitDefinition MeterPhysicalUnitDefinition => DeviceDescription.PhysicalQuantities.Position.Meter;

        [RepresentsParameter("P1.1207.0.0")]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        /// <summary>
        /// This flag, the two limits and AxisUnlimited are separate wrappers, and this class links
        /// them in no way.
        /// </summary>
        [RepresentsParameter("P1.4628.0.0")]
        public override ToolParameterWrapper SoftwareLimitsEnabledWrapper
        {
            get => _softwareLimitsEnabledWrapper;
            set
            {
                _softwareLimitsEnabledWrapper = value;
                OnPropertyChanged(nameof(SoftwareLimitsEnabledWrapper));
            }
        }

        /// <summary>
        /// The negative and positive limits have separate fields, and this class sets no ordering
        /// between them.
        /// </summary>
        [RepresentsParameter("P1.4629.0.0")]
        public override ToolParameterWrapper NegativeSoftwareLimit
        {
            get => _negativeSoftwareLimit;
            set
            {
                _negativeSoftwareLimit = value;
                OnPropertyChanged(nameof(NegativeSoftwareLimit));
            }
        }

        [RepresentsParameter("P1.4630.0.0")]
        public override ToolParameterWrapper PositiveSoftwareLimit
        {
            get => _positiveSoftwareLimit;
            set
            {
                _positiveSoftwareLimit = value;
                OnPropertyChanged(nameof(PositiveSoftwareLimit));
            }
        }

        /// <summary>
        /// The working stroke and the zero point each carry their own id, and neither setter reads
        /// or changes the other.
        /// </summary>
        [RepresentsParameter("P1.1196.0.0")]
        public override ToolParameterWrapper AxisWorkingStrokeWrapper
        {
            get => _axisWorkingStrokeWrapper;
            set
            {
                _axisWorkingStrokeWrapper = value;
                OnPropertyChanged(nameof(AxisWorkingStrokeWrapper));
            }
        }

        [RepresentsParameter("P1.8416.0.0")]
        public override ToolParameterWrapper AxisZeroPoint
        {
            get => _axisZeroPoint;
            set
            {
                _axisZeroPoint = value;
                OnPropertyChanged(nameof(AxisZeroPoint));
            }
        }

        /// <summary>
        /// The name here is GoToZeroPointAfterHomingWrapper, while CmmtAsHomingMethodViewModel uses
        /// GoToZeroAfterHomingWrapper, even though both carry P1.841.0.0. Each name has to match
        /// the base member it overrides.
        /// </summary>
        [RepresentsParameter("P1.841.0.0")]
        public override ToolParameterWrapper GoToZeroPointAfterHomingWrapper
        {
            get => _goToZeroPointAfterHomingWrapper;
            set
            {
                _goToZeroPointAfterHomingWrapper = value;
                OnPropertyChanged(nameof(GoToZeroPointAfterHomingWrapper));
            }
        }

        [RepresentsParameter("P1.8417.0.0")]
        public override ToolParameterWrapper HomingMethodWrapper
        {
            get => _homingMethodWrapper;
            set
            {
                _homingMethodWrapper = value;
                OnPropertyChanged(nameof(HomingMethodWrapper));
            }
        }

        /// <summary>
        /// Same store-and-notify pattern; assigning it does not touch the software limit wrappers.
        /// </summary>
        [RepresentsParameter("P1.2424.0.0")]
        public override ToolParameterWrapper AxisUnlimited
        {
            get => _axisUnlimited;
            set
            {
                _axisUnlimited = value;
                OnPropertyChanged(nameof(AxisUnlimited));
            }
        }

        /// <summary>
        /// No initializers, so every wrapper is null until assigned.
        /// </summary>
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _softwareLimitsEnabledWrapper;
        private ToolParameterWrapper _negativeSoftwareLimit;
        private ToolParameterWrapper _positiveSoftwareLimit;
        private ToolParameterWrapper _axisWorkingStrokeWrapper;
        private ToolParameterWrapper _axisZeroPoint;
        private ToolParameterWrapper _goToZeroPointAfterHomingWrapper;
        private ToolParameterWrapper _homingMethodWrapper;
        private ToolParameterWrapper _axisUnlimited;
    }
}
