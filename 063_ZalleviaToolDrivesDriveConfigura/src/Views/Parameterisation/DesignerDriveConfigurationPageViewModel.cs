/*
 * Design-time subclass of DriveConfigurationPageViewModel. It replaces the six tool parameter
 * wrappers with plain auto-properties and creates no configuration handler.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views.Parameterisation
{
    internal class DesignerDriveConfigurationPageViewModel : Zallevia.Tool.Drives.DriveConfiguration.ViewModels.Parameterisation.DriveConfigurationPageViewModel
    {
        /// <summary>
        /// These auto-properties start as null until something assigns them.
        /// </summary>
        public override ToolParameterWrapper MotorIdToolParameterWrapper { get; set; }
        public override ToolParameterWrapper AxisIdToolParameterWrapper { get; set; }
        public override ToolParameterWrapper Gear1IdToolParameterWrapper { get; set; }
        public override ToolParameterWrapper Gear2IdToolParameterWrapper { get; set; }
        public override ToolParameterWrapper Gear3IdToolParameterWrapper { get; set; }
        public override ToolParameterWrapper MountingKitIdToolParameterWrapper { get; set; }

        /// <summary>
        /// The factory returns null, so this view model has no DriveConfigurationHandler.
        /// </summary>
        protected override DriveConfigurationHandler CreateNewDriveConfigurationHandler() => null;
    }
}
