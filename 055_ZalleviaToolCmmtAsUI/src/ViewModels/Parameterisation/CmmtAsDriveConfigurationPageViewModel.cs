/*
 * Gives the drive configuration page a CMMT-AS configurator view model. The logic object comes
 * from the request delegate, and its component service and electric drive components are read from
 * it. All three, with the translation container, go into a new
 * CmmtAsElectricDriveConfiguratorViewModel.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsDriveConfigurationPageViewModel :
        ElectricDriveConfigurationPageViewModel
    {
        protected override IElectricDriveConfiguratorViewModel CreateNewDriveConfigurationHandler()
        {
            // If LogicRequestDelegate is null or returns null, then logic, driveComponentService
            // and driveComponents are all null, and the configurator is still constructed with
            // those nulls.
            ILogic logic = LogicRequestDelegate?.Invoke();

            IDriveComponentService driveComponentService = logic?.DriveComponentService;
            // The as cast gives null instead of throwing when DriveComponents is not an
            // IElectricDriveComponents.
            IElectricDriveComponents driveComponents = logic?.DriveComponents as IElectricDriveComponents;

            return new CmmtAsElectricDriveConfiguratorViewModel(logic, driveComponents, TranslationContainer, driveComponentService); 
        }
    }
}
