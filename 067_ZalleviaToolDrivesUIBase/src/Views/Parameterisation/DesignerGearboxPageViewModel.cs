/*
 * Derives an internal gearbox page view model whose eight ratio wrappers are auto-properties that
 * hold null until assigned.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerGearboxPageViewModel : GearboxPageViewModel
    {
        /// <summary>
        /// Each motor-side and driving-shaft pair is two separate properties, so setting one side
        /// does not set the other, and no ratio is computed here.
        /// </summary>
        public override ToolParameterWrapper GearRatio1MotorSideWrapper { get; set; }
        public override ToolParameterWrapper GearRatio1DrivingShaftWrapper { get; set; }
        public override ToolParameterWrapper GearRatio2MotorSideWrapper { get; set; }
        public override ToolParameterWrapper GearRatio2DrivingShaftWrapper { get; set; }
        public override ToolParameterWrapper GearRatio3MotorSideWrapper { get; set; }
        public override ToolParameterWrapper GearRatio3DrivingShaftWrapper { get; set; }
        public override ToolParameterWrapper GearRatioMotorSideWrapper { get; set; }
        public override ToolParameterWrapper GearRatioDrivingShaftWrapper { get; set; }
    }
}
