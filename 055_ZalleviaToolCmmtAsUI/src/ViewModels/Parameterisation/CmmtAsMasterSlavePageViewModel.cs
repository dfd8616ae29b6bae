/*
 * Exposes the drive parameters of a master-slave page as overridable wrapper properties, in a
 * prepared set and an active set. Each property stores a ToolParameterWrapper in its own private
 * field. Each property is tagged with a parameter id string and EssentialType.General through the
 * RepresentsParameter attribute. Assigning a property stores the wrapper and then raises a change
 * notification under that property's name, so bound views can pick up the new wrapper. The only
 * other member fixes the value for the encoder channel selection "none" entry that the base page
 * asks for.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Definitions;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Pages;
using Zallevia.Tool.Drives.UIBase.Pages.Parameterisation;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// Derives from MasterSlavePageViewModel and supplies overrides, so the base must declare every
    /// property here as virtual or abstract with the same ToolParameterWrapper type. Renaming a
    /// property or changing its type here breaks the override rather than adding a new member.
    /// </summary>
    internal class CmmtAsMasterSlavePageViewModel : MasterSlavePageViewModel
    {
        #region WrapperInstances

        /// <summary>
        /// Backing store for the prepared master position reference. It keeps the field's default
        /// value until the setter first runs, and nothing else in this class writes it.
        /// </summary>
        private ToolParameterWrapper _preparedMasterPositionReferenceWrapper;
        /// <summary>
        /// The attribute fixes the parameter id and essential type at compile time as metadata on
        /// the property. Editing the string changes only that metadata, not the property name used
        /// in the change notification below.
        /// </summary>
        [RepresentsParameter("P1.85618.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedMasterPositionReferenceWrapper
        {
            // Returns the field directly, with no lazy creation or side effects, so reading it
            // before assignment gives the field's default.
            get { return _preparedMasterPositionReferenceWrapper;
            }
            set
            {
                // Storing comes before notifying, so a listener that reads the property while
                // handling the event gets the new wrapper. There is no equality check, so
                // assigning the same instance again still raises a notification.
                _preparedMasterPositionReferenceWrapper = value;
                // nameof keeps the notified name equal to the property name after a rename, which
                // string literals would not.
                OnPropertyChanged(nameof(PreparedMasterPositionReferenceWrapper));
            }
        }

        /// <summary>
        /// The setter checks nothing, so any wrapper, null included, is accepted and announced;
        /// bound code must cope with an absent wrapper.
        /// </summary>
        private ToolParameterWrapper _preparedRunTimeCompensationWrapper;
        [RepresentsParameter("P1.85617.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedRunTimeCompensationWrapper
        {
            // Neither accessor calls the base member, so the value lives only in this class's
            // field and any storage the base keeps for this property is bypassed.
            get { return _preparedRunTimeCompensationWrapper;
            }
            set
            {
                _preparedRunTimeCompensationWrapper = value;
                OnPropertyChanged(nameof(PreparedRunTimeCompensationWrapper));
            }
        }

        /// <summary>
        /// Like the other wrappers, it holds only a reference to the wrapper object; replacing the
        /// wrapper is what triggers a notification, not changes inside it.
        /// </summary>
        private ToolParameterWrapper _preparedStatusWrapper;
        [RepresentsParameter("P1.85607.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedStatusWrapper
        {
            get { return _preparedStatusWrapper;
            }
            set
            {
                _preparedStatusWrapper = value;
                OnPropertyChanged(nameof(PreparedStatusWrapper));
            }
        }

        /// <summary>
        /// The position and velocity tolerance wrappers are separate fields. Setting one notifies
        /// only its own property name, so views bound to the other are not refreshed.
        /// </summary>
        private ToolParameterWrapper _preparedPositionToleranceWrapper;
        [RepresentsParameter("P1.85608.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedPositionToleranceWrapper
        {
            get { return _preparedPositionToleranceWrapper;
            }
            set
            {
                _preparedPositionToleranceWrapper = value;
                OnPropertyChanged(nameof(PreparedPositionToleranceWrapper));
            }
        }

        /// <summary>
        /// Same store-then-notify shape as the position tolerance above, with its own field and its
        /// own parameter id.
        /// </summary>
        private ToolParameterWrapper _preparedVelocityToleranceWrapper;
        [RepresentsParameter("P1.85609.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedVelocityToleranceWrapper
        {
            get { return _preparedVelocityToleranceWrapper;
            }
            set
            {
                _preparedVelocityToleranceWrapper = value;
                OnPropertyChanged(nameof(PreparedVelocityToleranceWrapper));
            }
        }

        /// <summary>
        /// First of three gear-in wrappers: velocity, acceleration and jerk. Each has its own field
        /// and notification, so they can be assigned in any order.
        /// </summary>
        private ToolParameterWrapper _preparedGearInVelocityWrapper;
        [RepresentsParameter("P1.85604.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearInVelocityWrapper
        {
            get { return _preparedGearInVelocityWrapper;
            }
            set
            {
                _preparedGearInVelocityWrapper = value;
                OnPropertyChanged(nameof(PreparedGearInVelocityWrapper));
            }
        }

        /// <summary>
        /// Gear-in acceleration wrapper. Assigning it leaves the gear-in velocity and jerk wrappers
        /// untouched.
        /// </summary>
        private ToolParameterWrapper _preparedGearInAccelerationWrapper;
        [RepresentsParameter("P1.85605.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearInAccelerationWrapper
        {
            get { return _preparedGearInAccelerationWrapper;
            }
            set
            {
                _preparedGearInAccelerationWrapper = value;
                OnPropertyChanged(nameof(PreparedGearInAccelerationWrapper));
            }
        }

        /// <summary>
        /// Gear-in jerk wrapper, the last of the prepared gear-in trio.
        /// </summary>
        private ToolParameterWrapper _preparedGearInJerkWrapper;
        [RepresentsParameter("P1.85606.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearInJerkWrapper
        {
            get { return _preparedGearInJerkWrapper;
            }
            set
            {
                _preparedGearInJerkWrapper = value;
                OnPropertyChanged(nameof(PreparedGearInJerkWrapper));
            }
        }

        /// <summary>
        /// First of the prepared gear-out wrappers, which mirror the gear-in trio field for field.
        /// </summary>
        private ToolParameterWrapper _preparedGearOutVelocityWrapper;
        [RepresentsParameter("P1.85614.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearOutVelocityWrapper
        {
            get { return _preparedGearOutVelocityWrapper;
            }
            set
            {
                _preparedGearOutVelocityWrapper = value;
                OnPropertyChanged(nameof(PreparedGearOutVelocityWrapper));
            }
        }

        /// <summary>
        /// Gear-out acceleration wrapper, independent of the gear-in acceleration wrapper despite
        /// the matching shape.
        /// </summary>
        private ToolParameterWrapper _preparedGearOutAccelerationWrapper;
        [RepresentsParameter("P1.85615.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearOutAccelerationWrapper
        {
            get { return _preparedGearOutAccelerationWrapper;
            }
            set
            {
                _preparedGearOutAccelerationWrapper = value;
                OnPropertyChanged(nameof(PreparedGearOutAccelerationWrapper));
            }
        }

        /// <summary>
        /// Gear-out jerk wrapper, closing the prepared gear-out trio.
        /// </summary>
        private ToolParameterWrapper _preparedGearOutJerkWrapper;
        [RepresentsParameter("P1.85616.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedGearOutJerkWrapper
        {
            get { return _preparedGearOutJerkWrapper;
            }
            set
            {
                _preparedGearOutJerkWrapper = value;
                OnPropertyChanged(nameof(PreparedGearOutJerkWrapper));
            }
        }

        /// <summary>
        /// The prepared sync position wrappers start here: start, master, end and master stop
        /// positions, each with its own field.
        /// </summary>
        private ToolParameterWrapper _preparedStartSyncPosWrapper;
        [RepresentsParameter("P1.85603.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedStartSyncPosWrapper
        {
            get { return _preparedStartSyncPosWrapper;
            }
            set
            {
                _preparedStartSyncPosWrapper = value;
                OnPropertyChanged(nameof(PreparedStartSyncPosWrapper));
            }
        }

        /// <summary>
        /// Master sync position wrapper. Its notification name is its own, so a handler that
        /// filters on property name will not see it as a start or end position change.
        /// </summary>
        private ToolParameterWrapper _preparedMasterSyncPosWrapper;
        [RepresentsParameter("P1.85602.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedMasterSyncPosWrapper
        {
            get { return _preparedMasterSyncPosWrapper;
            }
            set
            {
                _preparedMasterSyncPosWrapper = value;
                OnPropertyChanged(nameof(PreparedMasterSyncPosWrapper));
            }
        }

        /// <summary>
        /// End sync position wrapper.
        /// </summary>
        private ToolParameterWrapper _preparedEndSyncPosWrapper;
        [RepresentsParameter("P1.85610.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedEndSyncPosWrapper
        {
            get { return _preparedEndSyncPosWrapper;
            }
            set
            {
                _preparedEndSyncPosWrapper = value;
                OnPropertyChanged(nameof(PreparedEndSyncPosWrapper));
            }
        }

        /// <summary>
        /// Master stop position wrapper, the last prepared position before the master-axis entry.
        /// </summary>
        private ToolParameterWrapper _preparedMasterStopPosWrapper;
        [RepresentsParameter("P1.85619.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedMasterStopPosWrapper
        {
            get { return _preparedMasterStopPosWrapper;
            }
            set
            {
                _preparedMasterStopPosWrapper = value;
                OnPropertyChanged(nameof(PreparedMasterStopPosWrapper));
            }
        }

        /// <summary>
        /// Last member of the prepared set. The active set below repeats each prepared property
        /// name with the prefix changed.
        /// </summary>
        private ToolParameterWrapper _preparedMasterAxisPosSyncPosWrapper;
        [RepresentsParameter("P1.85661.0.0", EssentialType.General)]
        public override ToolParameterWrapper PreparedMasterAxisPosSyncPosWrapper
        {
            // The accessor layout matches every other wrapper, so a view bound to any of them
            // behaves the same way.
            get { return _preparedMasterAxisPosSyncPosWrapper;
            }
            set
            {
                _preparedMasterAxisPosSyncPosWrapper = value;
                OnPropertyChanged(nameof(PreparedMasterAxisPosSyncPosWrapper));
            }
        }

        /// <summary>
        /// Start of the active set. Prepared and active wrappers are distinct fields, so assigning
        /// one never changes its counterpart and each raises its own notification.
        /// </summary>
        private ToolParameterWrapper _activeMasterPositionReferenceWrapper;
        [RepresentsParameter("P1.85658.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveMasterPositionReferenceWrapper
        {
            get { return _activeMasterPositionReferenceWrapper;
            }
            set
            {
                _activeMasterPositionReferenceWrapper = value;
                OnPropertyChanged(nameof(ActiveMasterPositionReferenceWrapper));
            }
        }

        /// <summary>
        /// Active run-time compensation wrapper, kept apart from the prepared one so the two can
        /// hold different wrapper instances.
        /// </summary>
        private ToolParameterWrapper _activeRunTimeCompensationWrapper;
        [RepresentsParameter("P1.85657.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveRunTimeCompensationWrapper
        {
            get { return _activeRunTimeCompensationWrapper;
            }
            set
            {
                _activeRunTimeCompensationWrapper = value;
                OnPropertyChanged(nameof(ActiveRunTimeCompensationWrapper));
            }
        }

        /// <summary>
        /// Active status wrapper, a separate field from the prepared status wrapper.
        /// </summary>
        private ToolParameterWrapper _activeStatusWrapper;
        [RepresentsParameter("P1.85607.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveStatusWrapper
        {
            get { return _activeStatusWrapper;
            }
            set
            {
                _activeStatusWrapper = value;
                OnPropertyChanged(nameof(ActiveStatusWrapper));
            }
        }

        /// <summary>
        /// Active position tolerance wrapper. Like its prepared counterpart, its setter takes any
        /// value without validation.
        /// </summary>
        private ToolParameterWrapper _activePositionToleranceWrapper;
        [RepresentsParameter("P1.85648.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActivePositionToleranceWrapper
        {
            get { return _activePositionToleranceWrapper;
            }
            set
            {
                _activePositionToleranceWrapper = value;
                OnPropertyChanged(nameof(ActivePositionToleranceWrapper));
            }
        }

        /// <summary>
        /// Active velocity tolerance wrapper.
        /// </summary>
        private ToolParameterWrapper _activeVelocityToleranceWrapper;
        [RepresentsParameter("P1.85649.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveVelocityToleranceWrapper
        {
            get { return _activeVelocityToleranceWrapper;
            }
            set
            {
                _activeVelocityToleranceWrapper = value;
                OnPropertyChanged(nameof(ActiveVelocityToleranceWrapper));
            }
        }

        /// <summary>
        /// Active gear-in velocity wrapper. The active gear-in group has a fourth member, the mode
        /// wrapper, that the prepared group lacks.
        /// </summary>
        private ToolParameterWrapper _activeGearInVelocityWrapper;
        [RepresentsParameter("P1.85644.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearInVelocityWrapper
        {
            get { return _activeGearInVelocityWrapper;
            }
            set
            {
                _activeGearInVelocityWrapper = value;
                OnPropertyChanged(nameof(ActiveGearInVelocityWrapper));
            }
        }

        /// <summary>
        /// Active gear-in acceleration wrapper.
        /// </summary>
        private ToolParameterWrapper _activeGearInAccelerationWrapper;
        [RepresentsParameter("P1.85645.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearInAccelerationWrapper
        {
            get { return _activeGearInAccelerationWrapper;
            }
            set
            {
                _activeGearInAccelerationWrapper = value;
                OnPropertyChanged(nameof(ActiveGearInAccelerationWrapper));
            }
        }

        /// <summary>
        /// Active gear-in jerk wrapper.
        /// </summary>
        private ToolParameterWrapper _activeGearInJerkWrapper;
        [RepresentsParameter("P1.85646.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearInJerkWrapper
        {
            get { return _activeGearInJerkWrapper;
            }
            set
            {
                _activeGearInJerkWrapper = value;
                OnPropertyChanged(nameof(ActiveGearInJerkWrapper));
            }
        }

        /// <summary>
        /// One of three active properties with no prepared counterpart in this class; the others
        /// are the gear-out mode and the X offset wrappers.
        /// </summary>
        private ToolParameterWrapper _activeGearInModeWrapper;
        [RepresentsParameter("P1.85641.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearInModeWrapper
        {
            get { return _activeGearInModeWrapper;
            }
            set
            {
                _activeGearInModeWrapper = value;
                OnPropertyChanged(nameof(ActiveGearInModeWrapper));
            }
        }


        /// <summary>
        /// Active gear-out velocity wrapper, opening the active gear-out group, which also ends
        /// with a mode wrapper.
        /// </summary>
        private ToolParameterWrapper _activeGearOutVelocityWrapper;
        [RepresentsParameter("P1.85654.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearOutVelocityWrapper
        {
            get { return _activeGearOutVelocityWrapper;
            }
            set
            {
                _activeGearOutVelocityWrapper = value;
                OnPropertyChanged(nameof(ActiveGearOutVelocityWrapper));
            }
        }

        /// <summary>
        /// Active gear-out acceleration wrapper.
        /// </summary>
        private ToolParameterWrapper _activeGearOutAccelerationWrapper;
        [RepresentsParameter("P1.85655.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearOutAccelerationWrapper
        {
            get { return _activeGearOutAccelerationWrapper;
            }
            set
            {
                _activeGearOutAccelerationWrapper = value;
                OnPropertyChanged(nameof(ActiveGearOutAccelerationWrapper));
            }
        }

        /// <summary>
        /// Active gear-out jerk wrapper.
        /// </summary>
        private ToolParameterWrapper _activeGearOutJerkWrapper;
        [RepresentsParameter("P1.85656.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearOutJerkWrapper
        {
            get { return _activeGearOutJerkWrapper;
            }
            set
            {
                _activeGearOutJerkWrapper = value;
                OnPropertyChanged(nameof(ActiveGearOutJerkWrapper));
            }
        }

        /// <summary>
        /// Active gear-out mode wrapper. Like the gear-in mode wrapper, it exists only in the
        /// active set.
        /// </summary>
        private ToolParameterWrapper _activeGearOutModeWrapper;
        [RepresentsParameter("P1.85653.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveGearOutModeWrapper
        {
            get { return _activeGearOutModeWrapper;
            }
            set
            {
                _activeGearOutModeWrapper = value;
                OnPropertyChanged(nameof(ActiveGearOutModeWrapper));
            }
        }

        /// <summary>
        /// Active sync position wrappers follow, in the same order as the prepared ones: start,
        /// master, end and master stop.
        /// </summary>
        private ToolParameterWrapper _activeStartSyncPosWrapper;
        [RepresentsParameter("P1.85643.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveStartSyncPosWrapper
        {
            get { return _activeStartSyncPosWrapper;
            }
            set
            {
                _activeStartSyncPosWrapper = value;
                OnPropertyChanged(nameof(ActiveStartSyncPosWrapper));
            }
        }

        /// <summary>
        /// Active master sync position wrapper.
        /// </summary>
        private ToolParameterWrapper _activeMasterSyncPosWrapper;
        [RepresentsParameter("P1.85642.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveMasterSyncPosWrapper
        {
            get { return _activeMasterSyncPosWrapper;
            }
            set
            {
                _activeMasterSyncPosWrapper = value;
                OnPropertyChanged(nameof(ActiveMasterSyncPosWrapper));
            }
        }

        /// <summary>
        /// Active end sync position wrapper.
        /// </summary>
        private ToolParameterWrapper _activeEndSyncPosWrapper;
        [RepresentsParameter("P1.85650.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveEndSyncPosWrapper
        {
            get { return _activeEndSyncPosWrapper;
            }
            set
            {
                _activeEndSyncPosWrapper = value;
                OnPropertyChanged(nameof(ActiveEndSyncPosWrapper));
            }
        }

        /// <summary>
        /// Active master stop position wrapper.
        /// </summary>
        private ToolParameterWrapper _activeMasterStopPosWrapper;
        [RepresentsParameter("P1.85659.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveMasterStopPosWrapper
        {
            get { return _activeMasterStopPosWrapper;
            }
            set
            {
                _activeMasterStopPosWrapper = value;
                OnPropertyChanged(nameof(ActiveMasterStopPosWrapper));
            }
        }

        /// <summary>
        /// Active master-axis position wrapper, stored in its own field apart from the prepared
        /// one.
        /// </summary>
        private ToolParameterWrapper _activeMasterAxisPosSyncPosWrapper;
        [RepresentsParameter("P1.85661.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveMasterAxisPosSyncPosWrapper
        {
            get { return _activeMasterAxisPosSyncPosWrapper;
            }
            set
            {
                _activeMasterAxisPosSyncPosWrapper = value;
                OnPropertyChanged(nameof(ActiveMasterAxisPosSyncPosWrapper));
            }
        }

        /// <summary>
        /// Active X offset wrapper, the third active-only property.
        /// </summary>
        private ToolParameterWrapper _activeXOffsetWrapper;
        [RepresentsParameter("P1.85660.0.0", EssentialType.General)]
        public override ToolParameterWrapper ActiveXOffsetWrapper
        {
            get { return _activeXOffsetWrapper;
            }
            set
            {
                _activeXOffsetWrapper = value;
                OnPropertyChanged(nameof(ActiveXOffsetWrapper));
            }
        }
        #endregion WrapperInstances

        /// <summary>
        /// The expression body runs on every read and returns the same enumeration entry each time,
        /// so the base page always gets this device's "no encoder channel" value without any stored
        /// state.
        /// </summary>
        public override EnumEntry EncoderChannelSelectionNone => EncoderChannelSelection.EncoderChannelNone;
    }
}
