/*
 * HardwareSwitchesViewModel with auto-property wrappers and an empty property-change hook.
 * LimitSwitchConfigurationInvalidEnumEntry is get-only and never assigned, so it stays null.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerHardwareSwitchesViewModel : HardwareSwitchesViewModel
    {
        /// <summary>
        /// Deliberately does nothing, so property changes trigger no page logic.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        public override EnumEntry LimitSwitchConfigurationInvalidEnumEntry { get; }

        public override ToolParameterWrapper IsDeviceConfigured { get; set; }
        public override ToolParameterWrapper HomingSwitchWrapper { get; set; }
        public override ToolValueWrapper LimitSwitchesWrapper { get; set; }
    }
}
