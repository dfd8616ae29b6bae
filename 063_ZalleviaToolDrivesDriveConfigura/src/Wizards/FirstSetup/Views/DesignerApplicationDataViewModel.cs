/*
 * Concrete ApplicationDataViewModel that overrides each listed member with a plain auto-property
 * and contains no logic. Settable wrappers stay null until something assigns them. The get-only
 * mounting position entries can never be set, so they stay null. IsMotorCableInformationRequired
 * is fixed at false, so nothing derived from it can ever switch on.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerApplicationDataViewModel : ApplicationDataViewModel
    {
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }
        public override IToolValue MountingPositionTwoPossibilities { get; set; }
        public override IToolValue MountingPositionFourPossibilities { get; set; }
        protected override EnumEntry MountingPositionUpperLeft { get; }
        protected override EnumEntry MountingPositionLowerLeft { get; }
        protected override EnumEntry MountingPositionLowerRight { get; }
        protected override EnumEntry MountingPositionUpperRight { get; }
        protected override EnumEntry MountingPositionLeft { get; }
        protected override EnumEntry MountingPositionRight { get; }
        public override ToolParameterWrapper ApplicationMassWrapper { get; set; }
        public override ToolParameterWrapper IsRotationInvertedWrapper { get; set; }
        public override ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }
        public override ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }
        public override bool IsMotorCableInformationRequired => false;
    }
}
