/*
 * Derives an internal axis page view model that answers its overridden members with fixed values.
 * The wrapper properties are auto-properties that hold null until assigned, and both homing checks
 * return false for any input. Base code that calls these through virtual dispatch therefore sees
 * no wrappers and a homing setup that is neither positive nor blocked.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerAxisPageViewModel : AxisPageViewModel
    {
        /// <summary>
        /// No wrapper here raises a change notice of its own, because assigning one only stores the
        /// reference.
        /// </summary>
        public override ToolParameterWrapper HomingMethod { get; set; }
        public override ToolParameterWrapper GoToZeroAfterHoming { get; set; }
        public override ToolParameterWrapper ToggleRotationDirection { get; set; }
        public override ToolParameterWrapper CrawlVelocity { get; set; }
        public override ToolParameterWrapper CrawlAcceleration { get; set; }
        public override ToolParameterWrapper CrawlJerk { get; set; }
        public override ToolParameterWrapper SearchVelocity { get; set; }
        public override ToolParameterWrapper SearchAcceleration { get; set; }
        public override ToolParameterWrapper SearchJerk { get; set; }
        public override ToolParameterWrapper RunningVelocity { get; set; }
        public override ToolParameterWrapper RunningAcceleration { get; set; }
        public override ToolParameterWrapper RunningJerk { get; set; }
        public override ToolParameterWrapper TorqueThreshold { get; set; }
        public override ToolParameterWrapper WindowTimeTorqueThreshold { get; set; }
        public override ToolParameterWrapper TimeoutOfHomingToolParameterWrapper { get; set; }
        public override ToolParameterWrapper Deceleration { get; set; }
        public override ToolParameterWrapper Jerk { get; set; }
        public override ToolParameterWrapper LowerVelocityLimit { get; set; }
        public override ToolParameterWrapper UpperVelocityLimit { get; set; }
        public override ToolParameterWrapper LowerTorqueLimit { get; set; }
        public override ToolParameterWrapper UpperTorqueLimit { get; set; }
        public override ToolParameterWrapper LowerCurrentLimit { get; set; }
        public override ToolParameterWrapper UpperCurrentLimit { get; set; }
        public override ToolParameterWrapper AxisZeroPoint { get; set; }
        public override ToolParameterWrapper NegativeSoftwareLimit { get; set; }
        public override ToolParameterWrapper PositiveSoftwareLimit { get; set; }
        /// <summary>
        /// Flags such as the configuration, unlimited and software-limit ones are wrappers too, so
        /// they start as null rather than false.
        /// </summary>
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }
        public override ToolParameterWrapper Unlimited { get; set; }
        public override ToolParameterWrapper SoftwareLimitsEnabled { get; set; }
        public override ToolParameterWrapper AxisWorkingStroke { get; set; }
        public override ToolParameterWrapper AxisId { get; set; }

        /// <summary>
        /// Ignores objectValue, including null, and always reports the homing direction as not
        /// positive.
        /// </summary>
        protected override bool IsHomingDirectionPositive(EnumEntry objectValue) => false;
        /// <summary>
        /// Ignores objectValue in the same way and always reports homing as not blocked.
        /// </summary>
        protected override bool IsHomingBlocked(EnumEntry objectValue) => false;
    }
}
