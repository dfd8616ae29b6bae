// The first page of the CMMT-AS first-setup wizard (CmmtAsFirstSetupWizardViewModel): the drive configuration, with the
// CMMT-AS drive configurator, as on the parameterisation's drive configuration page (CmmtAsDriveConfigurationPageViewModel).
using Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsDriveConfigurationViewModel : DriveConfigurationViewModel
    {
        protected override IDriveConfiguratorViewModel CreateNewDriveConfigurationHandler()
        {
            ILogic logic = LogicRequestDelegate?.Invoke();

            return new CmmtAsElectricDriveConfiguratorViewModel(logic, logic?.DriveComponents as IElectricDriveComponents, TranslationContainer, logic?.DriveComponentService);
        }
    }
}
