/*
 * Fixes the drive configurator module type for the drive configuration page: its
 * CreateNewDriveConfigurationHandler override builds a handler typed by the same module, passing
 * on the base's logic delegate, translations, messenger and dialog service; the module type must
 * be concrete with a parameterless constructor.
 */
#nullable disable
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Drives.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public class DriveConfigurationViewModel<TTypeDriveConfiguratorModule> : DriveConfigurationViewModel
        where TTypeDriveConfiguratorModule : DriveConfiguratorModule, new()
    {
        #region ConstructorsAndLoadingAndDisposing

        protected override DriveConfigurationHandler CreateNewDriveConfigurationHandler()
        {
            var handler = new DriveConfigurationHandler<TTypeDriveConfiguratorModule>(LogicRequestDelegate, TranslationContainer, Messenger,
                HostDialogService);

            return handler;
        }

        #endregion
    }
}
