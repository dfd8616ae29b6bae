/*
 * Design-time view model for the fieldbus page: it derives from the real page view model and
 * overrides each wrapper and expression member with a plain auto-property that holds no device
 * data, so the page can be built and laid out in the designer. No member is assigned in this
 * class, so every override starts out null, and bindings in the designer see empty values unless
 * design data sets them.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.Base;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Erlaubt die Anzeige der Seite im Designer ohne Verwendung von z.B. EL7
    /// </summary>
    class DesignerFieldbusPageViewModel : Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.FieldbusPageViewModel
    {
        /// <summary>
        /// The unit and prefix wrappers (position, velocity, acceleration, jerk) all start null.
        /// </summary>
        public override Helpers.ToolParameterWrapper ActiveUserUnitWrapper { get; set; }
        public override Helpers.ToolParameterWrapper PrefixPosWrapper { get; set; }
        public override Helpers.ToolParameterWrapper PrefixVelWrapper { get; set; }
        public override Helpers.ToolParameterWrapper PrefixAccWrapper { get; set; }
        public override Helpers.ToolParameterWrapper PrefixJrkWrapper { get; set; }
        /// <summary>
        /// These two have a getter only and no initializer, so both expressions are null for the
        /// whole life of the object.
        /// </summary>
        protected override string PointToPointRegularExpression { get; }
        protected override string InterpolatedRegularExpression { get; }
        /// <summary>
        /// This is a wrapper object, not a bool, so it also defaults to null.
        /// </summary>
        public override Helpers.ToolParameterWrapper IsDeviceConfigured { get; set; }
        public override Helpers.ToolParameterWrapper VelocityReferenceWrapper { get; set; }
        public override Helpers.ToolParameterWrapper AccelerationReferenceWrapper { get; set; }
        public override Helpers.ToolParameterWrapper DecelerationReferenceWrapper { get; set; }
        public override Helpers.ToolParameterWrapper MaxAccelerationWrapper { get; set; }
        public override Helpers.ToolParameterWrapper MaxDecelerationWrapper { get; set; }
        public override Helpers.ToolParameterWrapper MaxJerkWrapper { get; set; }
        public override Helpers.ToolParameterWrapper StopDecelerationWrapper { get; set; }
        public override Helpers.ToolParameterWrapper DeviceNameWrapper { get; set; }
        /// <summary>
        /// The network settings wrappers (address, mask, gateway and MAC) are left null like the
        /// rest.
        /// </summary>
        public override Helpers.ToolParameterWrapper IpaddressActiveWrapper { get; set; }
        public override Helpers.ToolParameterWrapper SubnetmaskActiveWrapper { get; set; }
        public override Helpers.ToolParameterWrapper GatewayActiveWrapper { get; set; }
        public override Helpers.ToolParameterWrapper MacAddressWrapper { get; set; }
        public override Helpers.ToolParameterWrapper TelegramSelectionWrapper { get; set; }
        public override Helpers.ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }
    }
}
