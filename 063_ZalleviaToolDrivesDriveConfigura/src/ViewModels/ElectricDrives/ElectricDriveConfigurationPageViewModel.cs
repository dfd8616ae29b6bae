/*
 * Abstract base for electric drive configuration pages, always showing details and asking the
 * drive logic whether any electric drive component is configured.
 */
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.UIBase.Attributes;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives
{
    [NeedsWorkingLogicModules(LogicModule.DriveConfiguration)]
    public abstract class ElectricDriveConfigurationPageViewModel : DriveConfigurationPageViewModel
    {
        public override bool ShowDetails => true;
        protected override bool NoDriveComponentConfigured()
        {
            // Yields false when the delegate, its result or the components are null, or the
            // components are not electric.
            return (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.NoDriveComponentConfigured() ?? false;
        }
    }
}
