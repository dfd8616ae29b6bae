namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.LogicBase.Data;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams;
    using Zallevia.Tool.Drives.UIBase.Helpers;

    /// <summary>
    /// Provides the ViewModel of the VibrationCompensationPage.
    /// </summary>
    public abstract class VibrationCompensationPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Gets or sets the notch filter frequency 1 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterFrequency1 { get; set; }

        /// <summary>
        /// Gets or sets the notch filter bandwidth 1 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterBandwidth1 { get; set; }

        /// <summary>
        /// Gets or sets the use notch filter 1 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper UseNotchFilterResult1 { get; set; }

        /// <summary>
        /// Gets or sets the notch filter frequency 2 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterFrequency2 { get; set; }

        /// <summary>
        /// Gets or sets the notch filter bandwidth 2 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterBandwidth2 { get; set; }

        /// <summary>
        /// Gets or sets the use notch filter 2 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper UseNotchFilterResult2 { get; set; }

        /// <summary>
        /// Gets or sets the notch filter frequency 3 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterFrequency3 { get; set; }

        /// <summary>
        /// Gets or sets the notch filter bandwidth 3 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper NotchFilterBandwidth3 { get; set; }

        /// <summary>
        /// Gets or sets the use notch filter 3 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper UseNotchFilterResult3 { get; set; }

        /// <summary>
        /// Gets or sets the eigen frequency 1 (used in FirstOrderLag shape filter) of the current model.
        /// </summary>
        public abstract ToolParameterWrapper EigenFrequency1 { get; set; }

        /// <summary>
        /// Gets or sets the use enable shaping 1 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper EnableShaping1 { get; set; }

        /// <summary>
        /// Gets or sets the eigen frequency 2 (used in FirstOrderLag shape filter) of the current model.
        /// </summary>
        public abstract ToolParameterWrapper EigenFrequency2 { get; set; }

        /// <summary>
        /// Gets or sets the use enable shaping 2 of the current model.
        /// </summary>
        public abstract ToolParameterWrapper EnableShaping2 { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VibrationCompensationPageViewModel" /> class.
        /// </summary>
        public VibrationCompensationPageViewModel()
            : base()
        {
            // The vibration compensation page opens in the following-error state, the same as the
            // fieldbus, gearbox and jog pages.
            this.PageStateDisplay = PageState.FollowingError;
        }

        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
        }

        /// <inheritdoc/>
        protected override void InternalDataModelChanged()
        {
        }

        /// <inheritdoc />
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Empty override: group availability reports do not change which notch or shaping filter
        /// wrappers are shown.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Empty override: single attribute availability reports are ignored for the filter
        /// parameters.
        /// </summary>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {

        }

        /// <inheritdoc/>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
