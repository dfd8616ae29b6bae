using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This view-model represents the ProfiNet Extended process data parameterization.
    /// </summary>
    internal class DesignerProfiNetExtendedProcessDataPageViewModel : ProfiNetExtendedProcessDataPageViewModel
    {
        #region Parameterised wrappers

        /// <inheritdoc />
        public override ToolParameterWrapper SentDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ReceivedDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SentDataNumberOfMappedObjectsToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ReceivedDataNumberOfMappedObjectsToolParameterWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IsEpdEnabledToolParameterWrapper { get; set; }

        #endregion
    }
}
