/*
 * Derives an internal autotuning page view model whose wrapper properties are plain
 * auto-properties. Each starts as null and changes only when a caller assigns it, since nothing
 * here reads from a device or builds wrappers. Code that holds a base-class reference still
 * reaches these overrides through virtual dispatch.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerAutotuningPageViewModel : AutotuningPageViewModel
    {
        /// <summary>
        /// The three start-value wrappers, like the rest below, keep no link to one another, so
        /// setting one does not update another.
        /// </summary>
        public override ToolParameterWrapper KppStartWrapper { get; set; }
        public override ToolParameterWrapper KpvStartWrapper { get; set; }
        public override ToolParameterWrapper KivStartWrapper { get; set; }

        public override ToolParameterWrapper FilterTimeVelocityFilterWrapper { get; set; }
        public override ToolParameterWrapper KppWrapper { get; set; }
        public override ToolParameterWrapper KpvWrapper { get; set; }
        public override ToolParameterWrapper KivWrapper { get; set; }
        public override ToolParameterWrapper MovementAllowedWrapper { get; set; }
        public override ToolParameterWrapper MeasurementCyclesWrapper { get; set; }
        public override ToolParameterWrapper StrokeAtunWrapper { get; set; }
        public override ToolParameterWrapper MaxVatunWrapper { get; set; }
        public override ToolParameterWrapper MaxAatunWrapper { get; set; }
        public override ToolParameterWrapper MaxDatunWrapper { get; set; }
        public override ToolParameterWrapper MaxJatunWrapper { get; set; }
        public override ToolParameterWrapper TestCyclesWrapper { get; set; }
        public override ToolParameterWrapper StrokeTestWrapper { get; set; }
        public override ToolParameterWrapper MaxVtestWrapper { get; set; }
        public override ToolParameterWrapper MaxAtestWrapper { get; set; }
        public override ToolParameterWrapper MaxDtestWrapper { get; set; }
        public override ToolParameterWrapper MaxJtestWrapper { get; set; }
        public override ToolParameterWrapper PureOpenLoopWrapper { get; set; }
        public override ToolParameterWrapper AmplitudeNoiseWrapper { get; set; }
        /// <summary>
        /// It is getter-only with no initializer, so it always returns false and cannot be set, not
        /// even by a derived class.
        /// </summary>
        public override bool OpenLoopEnabled { get; }
    }
}
