/*
 * SoftwareLimitsViewModel whose overrides are all auto-properties. The parameter wrappers start
 * null until assigned. MeterPhysicalUnitDefinition is get-only without an initializer, so it
 * always stays null, and any inherited unit conversion relying on it gets null.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerSoftwareLimitsViewModel : SoftwareLimitsViewModel
    {
        protected override PhysicalUnitDefinition MeterPhysicalUnitDefinition { get; }

        #region ToolParameter
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }
        public override ToolParameterWrapper SoftwareLimitsEnabledWrapper { get; set; }
        public override ToolParameterWrapper NegativeSoftwareLimit { get; set; }
        public override ToolParameterWrapper PositiveSoftwareLimit { get; set; }
        public override ToolParameterWrapper AxisWorkingStrokeWrapper { get; set; }
        public override ToolParameterWrapper AxisZeroPoint { get; set; }
        public override ToolParameterWrapper GoToZeroPointAfterHomingWrapper { get; set; }
        public override ToolParameterWrapper HomingMethodWrapper { get; set; }
        public override ToolParameterWrapper AxisUnlimited { get; set; }

        #endregion
    }
}
