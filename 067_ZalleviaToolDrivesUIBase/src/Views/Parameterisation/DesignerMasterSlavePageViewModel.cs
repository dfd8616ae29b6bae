/*
 * Gives the Master/Slave page view-model concrete storage for every wrapper property its base
 * class declares, without building any wrapper, reading any parameter or adding logic of its own.
 * Each prepared and active wrapper is a plain get/set slot that holds whatever reference the
 * caller assigns, so all of them read as null until something outside this class fills them. The
 * gear-out mode and X-offset wrappers are kept in explicit private fields and the rest in
 * auto-properties, but they behave the same way. EncoderChannelSelectionNone has only a getter and
 * no constructor sets it, so it always returns null here.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Base;
using Zallevia.Tool.Sdk.Messenger;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.CommonLibBase.Utilities.AvailabilityConfiguration;
using Zallevia.Tool.Drives.CommonLibBase.Utilities;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This View-Model handles the Master/Slave page.
    /// </summary>
    public class DesignerMasterSlavePageViewModel : MasterSlavePageViewModel
    {
        #region Wrapper fields

        private ToolParameterWrapper _activeGearInModeWrapper;
        /// <summary>
        /// Backing store for ActiveGearOutModeWrapper; nothing in this class writes it except that
        /// property's setter.
        /// </summary>
        private ToolParameterWrapper _activeGearOutModeWrapper;
        /// <summary>
        /// Backing store for ActiveXOffsetWrapper; it starts as null and changes only through that
        /// property.
        /// </summary>
        private ToolParameterWrapper _activeXOffsetWrapper;

        #endregion
        #region Parameterised Wrapper properties

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedMasterPositionReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedRunTimeCompensationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedStatusWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedPositionToleranceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedVelocityToleranceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearInVelocityWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearInAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearInJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearOutVelocityWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearOutAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedGearOutJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedStartSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedMasterSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedEndSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedMasterStopPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PreparedMasterAxisPosSyncPosWrapper { get; set; }
        #endregion


        #region Active Wrapper properties

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveMasterPositionReferenceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveRunTimeCompensationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveStatusWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActivePositionToleranceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveVelocityToleranceWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearInVelocityWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearInAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearInJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearInModeWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearOutVelocityWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearOutAccelerationWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearOutJerkWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveGearOutModeWrapper
        {
            // Returns the stored reference as is, which is null until a wrapper has been assigned,
            // so callers reading this before setup must handle null.
            get => _activeGearOutModeWrapper;
            // Only stores the reference and calls nothing else, so assigning a wrapper raises no
            // change notification from this class and does not detach a previously held wrapper.
            set => _activeGearOutModeWrapper = value;
        }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveStartSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveMasterSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveEndSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveMasterStopPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveMasterAxisPosSyncPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveXOffsetWrapper
        {
            // Reads straight from the field with no fallback or lazy creation, so the result
            // depends entirely on an earlier assignment.
            get => _activeXOffsetWrapper;
            // Overwrites the field with the new reference, including null; there is no check on
            // the value and no other side effect.
            set => _activeXOffsetWrapper = value;
        }

        /// <inheritdoc />
        public override EnumEntry EncoderChannelSelectionNone { get; }
        #endregion
    }
}
