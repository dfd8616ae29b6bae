namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.LogicBase.Data;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Helpers;

    /// <summary>
    /// Provides the ViewModel of the pageGearbox.
    /// </summary>
    public abstract class GearboxPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GearboxPageViewModel" /> class.
        /// </summary>
        public GearboxPageViewModel()
            : base()
        {
            // The gearbox page opens in the following-error state.
            this.PageStateDisplay = PageState.FollowingError;
        }

        /// <summary>
        /// Gets or sets the GearRatio1 active motor side wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio1MotorSideWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio1 active driving shaft wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio1DrivingShaftWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio2 active motor side wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio2MotorSideWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio2 active driving shaft wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio2DrivingShaftWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio3 active motor side wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio3MotorSideWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio3 active driving shaft wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatio3DrivingShaftWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio overall active motor side wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatioMotorSideWrapper { get; set; }

        /// <summary>
        /// Gets or sets the GearRatio overall active driving shaft wrapper of the current model.
        /// </summary>
        public abstract ToolParameterWrapper GearRatioDrivingShaftWrapper { get; set; }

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
        /// Empty override: group availability reports are ignored, so the gear ratio wrappers get
        /// no extra availability handling here.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Empty override: single attribute availability reports are ignored for the gear ratio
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
