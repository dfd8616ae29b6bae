/*
 * Closes the generic FirstSetupWizardViewModel over the six designer page view models. The only
 * override is a plain settable IsDeviceConfigured property.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerFirstSetupWizardViewModel : FirstSetupWizardViewModel<DesignerElectricDriveConfigurationViewModel, DesignerDeviceSettingsViewModel, DesignerApplicationDataViewModel, DesignerHardwareSwitchesViewModel, DesignerHomingMethodViewModel, DesignerSoftwareLimitsViewModel>
    {
        protected override IToolParameter IsDeviceConfigured { get; set; }
    }
}
