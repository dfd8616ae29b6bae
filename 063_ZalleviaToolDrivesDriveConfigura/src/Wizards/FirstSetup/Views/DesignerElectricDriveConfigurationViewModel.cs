/*
 * Another DriveConfigurationViewModel subclass identical in behavior to the one above: its handler
 * factory returns null.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerElectricDriveConfigurationViewModel : DriveConfigurationViewModel
    {
        protected override IDriveConfiguratorViewModel CreateNewDriveConfigurationHandler()
        {
            return null;
        }
    }
}
