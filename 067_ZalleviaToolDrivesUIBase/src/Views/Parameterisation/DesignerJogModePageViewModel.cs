/*
 * Derives an internal jog mode page view model whose slow and fast wrappers are auto-properties
 * that hold null until assigned.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerJogModePageViewModel : JogModePageViewModel
    {
        /// <summary>
        /// The slow and fast settings are separate wrappers, so assigning one leaves the others
        /// unchanged.
        /// </summary>
        public override ToolParameterWrapper SlowPeriod { get; set; }
        public override ToolParameterWrapper SlowVelocity { get; set; }
        public override ToolParameterWrapper SlowAcceleration { get; set; }
        public override ToolParameterWrapper SlowJerk { get; set; }
        public override ToolParameterWrapper FastVelocity { get; set; }
        public override ToolParameterWrapper FastAcceleration { get; set; }
        public override ToolParameterWrapper FastJerk { get; set; }
    }
}
