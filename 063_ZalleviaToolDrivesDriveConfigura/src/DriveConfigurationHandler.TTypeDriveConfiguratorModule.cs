/*
 * Lets the type argument choose which drive configurator module builds the configurator view
 * model, so the base handler needs no per-module subclass. The constructor only forwards its
 * dependencies to the base, and the creation override hands the module the base's logic request
 * delegate.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.UI;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Tool.Drives.DriveConfiguration
{
    public class DriveConfigurationHandler<TTypeDriveConfiguratorModule> : DriveConfigurationHandler
        where TTypeDriveConfiguratorModule : DriveConfiguratorModule, new()
    {
        #region Constructor

        /// <inheritdoc />
        public DriveConfigurationHandler(LogicRequestDelegate logicRequestDelegate, ITranslationContainer translationContainer, IMessenger messenger, IHostDialogService hostDialogService)
            : base(logicRequestDelegate, translationContainer, messenger, hostDialogService)
        {
        }

        #endregion

        #region Method - Create driveConfigurator

        /// <inheritdoc />
        protected override IDriveConfiguratorViewModel CreateNewDriveConfiguratorViewModel()
        {
            // The new() constraint lets a fresh module be made on each call, and no module
            // instance is kept afterwards.
            var driveConfiguratorViewModel = new TTypeDriveConfiguratorModule().GetDriveConfigurator(LogicRequestDelegate);
            // Keeps the new view model's part factory in the base handler's field, replacing any
            // factory kept by an earlier call.
            _configuredPartFactory = driveConfiguratorViewModel.PartFactory;
            return driveConfiguratorViewModel;
        }

        #endregion
    }
}
