/*
 * Maps the homing method page of the first setup wizard onto CmmtAs parameters. Each override
 * pairs a wrapper with an id string in RepresentsParameter, stores the value on assignment and
 * calls OnPropertyChanged with its own name. The device configured, homing method and go-to-zero
 * ids match those in CmmtAsSoftwareLimitsViewModel, so both pages hold wrappers tagged with the
 * same ids.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsHomingMethodViewModel : HomingMethodViewModel
    {
        [RepresentsParameter("P1.1207.0.0")]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        [RepresentsParameter("P1.8417.0.0")]
        public override ToolParameterWrapper HomingMethodWrapper
        {
            get => _homingMethodWrapper;
            set
            {
                _homingMethodWrapper = value;
                OnPropertyChanged(nameof(HomingMethodWrapper));
            }
        }

        /// <summary>
        /// This is the only lockable wrapper in the class. Its type must stay
        /// LockableToolParameterWrapper to match the base member it overrides.
        /// </summary>
        [RepresentsParameter("P1.8414.0.0")]
        public override LockableToolParameterWrapper TorqueLimitWrapper
        {
            get => _torqueLimitWrapper;
            set
            {
                _torqueLimitWrapper = value;
                OnPropertyChanged(nameof(TorqueLimitWrapper));
            }
        }

        [RepresentsParameter("P1.841.0.0")]
        public override ToolParameterWrapper GoToZeroAfterHomingWrapper
        {
            get => _goToZeroAfterHomingWrapper;
            set
            {
                _goToZeroAfterHomingWrapper = value;
                OnPropertyChanged(nameof(GoToZeroAfterHomingWrapper));
            }
        }

        /// <summary>
        /// The fields start as null, so each getter returns null until its setter has been called.
        /// </summary>
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _homingMethodWrapper;
        private LockableToolParameterWrapper _torqueLimitWrapper;
        private ToolParameterWrapper _goToZeroAfterHomingWrapper;
    }
}
