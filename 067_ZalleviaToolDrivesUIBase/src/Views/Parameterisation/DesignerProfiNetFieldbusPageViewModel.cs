using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This is the PROFINET fieldbus page's view model.
    /// </summary>
    internal class DesignerProfiNetFieldbusPageViewModel : ProfiNetFieldbusPageViewModel
    {
        #region Parameterized wrappers

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveUserUnitWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixVelWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaximumVelocityWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper VelocityReferenceWrapper { get; set; }
        /// <inheritdoc />
        public override ToolParameterWrapper PrefixAccWrapper { get; set; }
        /// <inheritdoc />
        public override ToolParameterWrapper PrefixJrkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper TelegramSelectionWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxDecelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MaxJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper AccelerationReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper DecelerationReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper GearRatioMotorSideWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper GearRatioDrivingShaftWrapper { get; set; }
        /// <inheritdoc />
        public override ReadableToolValueWrapper FeedConstantWrappr { get; set; }

        /// <inheritdoc />
        protected override PhysicalUnitDefinition RevolutionsPerMinute { get; }

        /// <inheritdoc />
        public override ToolParameterWrapper ReferenceTorqueWrapper { get; set; }

        /// <inheritdoc />
        public override ToolValueWrapper BusCycleTimeWrapper { get; set; }

        #endregion
        #region Not parameterized wrappers

        /// <inheritdoc />
        public override ReadableToolParameterWrapper PositionGain { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IncrementsPerRevolutionWrapper { get; set; }
        
        #endregion
    }
}
