/*
 * Provides an internal EtherNetIpFieldbusPageViewModel subclass that fills in its abstract members
 * with no device data. Twelve parameter wrappers are settable auto-properties left at their
 * default: the user unit, the position and velocity prefixes, the configured state, the reference
 * and maximum motion values, the telegram selection and the application class.
 * RevolutionsPerMinute is a get-only property initialized to null.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// RevolutionsPerMinute is get-only, so it stays null for the whole life of the object. Only
    /// the wrappers can be replaced by assignment.
    /// </summary>
    internal class DesignerEtherNetIpFieldbusPageViewModel : EtherNetIpFieldbusPageViewModel
    {
        /// <inheritdoc />
        public override ToolParameterWrapper ActiveUserUnitWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixVelWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper VelocityReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper AccelerationReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper DecelerationReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxDecelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper TelegramSelectionWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }

        /// <inheritdoc />
        protected override PhysicalUnitDefinition RevolutionsPerMinute { get; } = null;
    }
}
