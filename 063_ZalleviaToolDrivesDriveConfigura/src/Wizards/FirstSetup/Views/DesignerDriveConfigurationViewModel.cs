/*
 * DriveConfigurationViewModel whose configurator factory returns null, so no drive configuration
 * handler is ever created.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerDriveConfigurationViewModel : DriveConfigurationViewModel
    {
        #region features

        protected override IDriveConfiguratorViewModel CreateNewDriveConfigurationHandler()
        {
            return null;
        }
        #endregion
    }
}
