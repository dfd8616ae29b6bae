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
    /// Provides the ViewModel of the pageJogMode.
    /// </summary>
    public abstract class JogModePageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JogModePageViewModel" /> class.
        /// </summary>
        public JogModePageViewModel()
            : base()
        {
            // The jog mode page opens in the following-error state.
            this.PageStateDisplay = PageState.FollowingError;
        }

        /// <summary>
        /// Gets or sets the SlowPeriod of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SlowPeriod { get; set; }

        /// <summary>
        /// Gets or sets the SlowVelocity of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SlowVelocity { get; set; }

        /// <summary>
        /// Gets or sets the SlowAcceleration of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SlowAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the SlowJerk of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SlowJerk { get; set; }

        /// <summary>
        /// Gets or sets the FastVelocity of the current model.
        /// </summary>
        public abstract ToolParameterWrapper FastVelocity { get; set; }

        /// <summary>
        /// Gets or sets the FastAcceleration of the current model.
        /// </summary>
        public abstract ToolParameterWrapper FastAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the FastJerk of the current model.
        /// </summary>
        public abstract ToolParameterWrapper FastJerk { get; set; }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
        }

        /// <inheritdoc/>
        protected override void InternalDataModelChanged()
        {
        }

        /// <summary>
        /// Empty override: role changes do not affect the jog parameters here.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <inheritdoc/>
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Empty override: group availability reports are ignored for the jog parameters.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Empty override: single attribute reports are ignored for the jog parameters.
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
