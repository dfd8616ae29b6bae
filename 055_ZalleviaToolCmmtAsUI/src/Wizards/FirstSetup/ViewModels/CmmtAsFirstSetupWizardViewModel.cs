/*
 * Binds the generic first setup wizard to the six CmmtAs page view models given as type arguments.
 * It also supplies IsDeviceConfigured, a protected IToolParameter tagged with the same id as the
 * IsDeviceConfigured wrappers on the homing method and software limits pages.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Attributes;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsFirstSetupWizardViewModel : FirstSetupWizardViewModel<CmmtAsDriveConfigurationViewModel, CmmtAsDeviceSettingsViewModel, CmmtAsApplicationDataViewModel, CmmtAsHardwareSwitchesViewModel, CmmtAsHomingMethodViewModel, CmmtAsSoftwareLimitsViewModel>
	{
        [RepresentsParameter("P1.1207.0.0")]
        protected override IToolParameter IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        private IToolParameter _isDeviceConfigured;
    }
}
