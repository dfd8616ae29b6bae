/*
 * Abstract base for a master/slave synchronisation parameter page. Derived classes supply wrappers
 * for the prepared and active gear-in/out motion limits, tolerances and sync positions, and the
 * enum entry that means no encoder channel. The class derives one read-only value,
 * MasterAxisPositionValue, from the active master position reference and master axis sync position
 * wrappers. It raises a change notification for that value from the handlers named in attributes
 * on those two properties, and again after the page resumes. The other lifecycle and data-model
 * overrides are empty, so these notifications are the page's only reactions.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class MasterSlavePageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Prepared wrappers mirror the Active ones below; the Active set adds gear-in mode,
        /// gear-out mode and X offset wrappers, which have no prepared counterparts.
        /// </summary>
        public abstract ToolParameterWrapper PreparedMasterPositionReferenceWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedRunTimeCompensationWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedStatusWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedPositionToleranceWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedVelocityToleranceWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearInVelocityWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearInAccelerationWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearInJerkWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearOutVelocityWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearOutAccelerationWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedGearOutJerkWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedStartSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedMasterSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedEndSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedMasterStopPosWrapper { get; set; }
        public abstract ToolParameterWrapper PreparedMasterAxisPosSyncPosWrapper { get; set; }

        /// <summary>
        /// The attribute names the handler that refreshes MasterAxisPositionValue, which depends on
        /// which reference is selected.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ActiveMasterPositionReferenceWrapperPropertyChanged))] public abstract ToolParameterWrapper ActiveMasterPositionReferenceWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveRunTimeCompensationWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveStatusWrapper { get; set; }
        public abstract ToolParameterWrapper ActivePositionToleranceWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveVelocityToleranceWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearInVelocityWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearInAccelerationWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearInJerkWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearInModeWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearOutVelocityWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearOutAccelerationWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearOutJerkWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveGearOutModeWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveStartSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveMasterSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveEndSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveMasterStopPosWrapper { get; set; }

        [PropertyChangedEventHandler(nameof(ActiveMasterAxisPosSyncPosWrapperPropertyChanged))]
        public abstract ToolParameterWrapper ActiveMasterAxisPosSyncPosWrapper { get; set; }
        public abstract ToolParameterWrapper ActiveXOffsetWrapper { get; set; }

        public MasterSlavePageViewModel()
        {
            // Every page of this type starts in the Normal display state.
            PageStateDisplay = PageState.Normal;
        }

        /// <summary>
        /// The base resume runs first; then bindings are told to re-read MasterAxisPositionValue,
        /// which may have changed while the page was suspended.
        /// </summary>
        protected override void PostResumeAsync()
        {
            base.PostResumeAsync();
            OnPropertyChanged("MasterAxisPositionValue");
        }

        public double MasterAxisPositionValue
        {
            get
            {
                // Returns 0 when the selected reference equals the "none" entry or the sync
                // position wrapper is missing. If the reference wrapper itself is null, ?. gives
                // null, and Equals(null, EncoderChannelSelectionNone) is false unless that entry
                // is also null, so the sync position is read.
                if (Equals(ActiveMasterPositionReferenceWrapper?.GetAs<EnumEntry>(), EncoderChannelSelectionNone) ||
                    ActiveMasterAxisPosSyncPosWrapper == null)
                {
                    return 0;
                }

                // Reads the active master axis sync position as a double.
                return ActiveMasterAxisPosSyncPosWrapper.GetAs<double>();
            }
        }

        /// <summary>
        /// Derived classes supply the entry meaning no encoder channel; MasterAxisPositionValue
        /// compares against it with object Equals.
        /// </summary>
        public abstract EnumEntry EncoderChannelSelectionNone { get; }

        /// <summary>
        /// This and the following overrides have empty bodies, so property, data-model, role,
        /// online-state and suspend/resume events change nothing at this level; derived classes can
        /// still override them.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Both handlers ignore sender and args and only re-raise the derived value's notification.
        /// </summary>
        void ActiveMasterAxisPosSyncPosWrapperPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("MasterAxisPositionValue");
        }

        void ActiveMasterPositionReferenceWrapperPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("MasterAxisPositionValue");
        }
    }
}
