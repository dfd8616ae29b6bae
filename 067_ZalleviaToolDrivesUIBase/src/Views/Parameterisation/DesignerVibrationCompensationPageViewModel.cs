using Zallevia.Tool.Drives.UIBase.ViewModels.Base;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Sdk.Messenger;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.LogicBase.WizardFiles;
using Zallevia.Tool.Drives.LogicBase.WizardFiles.Items;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This is the Vibration Compensation page's view model.
    /// </summary>
    internal class DesignerVibrationCompensationPageViewModel : VibrationCompensationPageViewModel
    {
        #region Not parameterized wrapper properties

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterFrequency1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterBandwidth1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper UseNotchFilterResult1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterFrequency2 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterBandwidth2 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper UseNotchFilterResult2 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterFrequency3 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper NotchFilterBandwidth3 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper UseNotchFilterResult3 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper EigenFrequency1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper EnableShaping1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper EigenFrequency2 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper EnableShaping2 { get; set; }
        #endregion
    }
}
