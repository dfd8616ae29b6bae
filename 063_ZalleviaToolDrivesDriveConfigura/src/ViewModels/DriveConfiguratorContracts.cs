// The contracts of the drive configurator view models. The page (DriveConfigurationPageViewModel), the first-setup step
// (DriveConfigurationViewModel) and the CMMT-AS page (055) hand the configurator their messenger and dialog service,
// reload it on an online change and read its developer mode; DriveConfiguratorViewModel and
// ElectricDriveConfiguratorViewModel implement them. The part wizards tell the selected part through IHaveSelectedPart.
using System.ComponentModel;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives
{
    /// <summary>A drive configurator as the pages that show it use it.</summary>
    public interface IDriveConfiguratorViewModel : INotifyPropertyChanged
    {
        IMessenger Messenger { get; set; }

        IHostDialogService HostDialogService { get; set; }

        bool OnlineState { get; set; }

        bool IsDeveloperModeActive { get; }

        string Title { get; }

        /// <summary>Reads the configured components again, for the given online state.</summary>
        void Reload(bool onlineState);
    }

    /// <summary>A part wizard: the configuration of the part it has selected.</summary>
    public interface IHaveSelectedPart
    {
        IElectricDriveConfigurationContainer SelectedPart { get; }
    }

    /// <summary>The configurator of an electric drive train (servo drive, motor, gears, mounting kits, axis).</summary>
    public interface IElectricDriveConfiguratorViewModel : IDriveConfiguratorViewModel
    {
    }
}
