/*
 * Page view model variant that hides details, creates no configurator handler (null) and always
 * reports that a drive component is configured, by overriding those three members of
 * DriveConfigurationPageViewModel.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    class DesignerDriveConfigurationPageViewModel : DriveConfigurationPageViewModel
    {
        public override bool ShowDetails => false;

        protected override IElectricDriveConfiguratorViewModel CreateNewDriveConfigurationHandler()
        {
            return null;
        }

        protected override bool NoDriveComponentConfigured()
        {
            return false;
        }
    }
}
