/*
 * Builds one drive configurator view model on first request and caches it, with subclasses
 * supplying the drive component service and the factories for configured parts and the set
 * validator. GetDriveConfigurator stores the delegate and runs Initialize only while no instance
 * exists; after that it returns the cached object and ignores its argument, even a null one.
 * Initialize calls the delegate to obtain the component service, builds the factory and validator
 * from it, then calls the delegate again to obtain the components and the host dialog service that
 * go into the view model.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Logic;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.Geometry;
using Zallevia.Tool.Drives.Localisation;
using System;

namespace Zallevia.Tool.Drives.DriveConfiguration
{
    /// <summary>
    ///  Responsible for Creation of DriveConfiguratorViewModel
    /// </summary>
    public abstract class DriveConfiguratorModule
    {
        /// <summary>
        /// Null until Initialize succeeds; this field alone decides whether a later call rebuilds
        /// anything.
        /// </summary>
        private IDriveConfiguratorViewModel _instance;

        private MessageHub _messagerHub;

        private ConfiguredPartFactory _configuredPartFactory;
        private DriveComponentSetValidator _driveComponentSetValidator;


        public abstract IDriveComponentService DriveComponentService { get; }
        protected abstract ConfiguredPartFactory CreateConfiguredPartFactory(IDriveComponentService driveComponentService);
        protected abstract DriveComponentSetValidator CreateDriveComponentSetValidator(IDriveComponentService service);

        public LogicRequestDelegate LogicRequestDelegate { get; set; }


        /// <summary>
        ///  Creation of DriveConfiguratorViewModel 
        ///  with the dependency given by LogicRequestDelegate
        /// </summary>
        /// <param name="logicRequestDelegate"> The LogicRequestDelegate instance passed by the plugin implementation </param>
        public IDriveConfiguratorViewModel GetDriveConfigurator(LogicRequestDelegate logicRequestDelegate)
        {
            if (_instance == null)
            {
                if (logicRequestDelegate != null)
                {
                    LogicRequestDelegate = logicRequestDelegate;
                    Initialize();
                }
                else
                {
                    // Reached only on the first call, because a null delegate passed after the
                    // instance exists is never checked.
                    throw new ArgumentNullException($"parameter is not {nameof(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate)}");
                }
                
            }
            return _instance;
        }

        private void Initialize()
        {   
            _messagerHub = new MessageHub();
            var translationContainer = new TranslationContainer();
            // The service comes from the delegate's result, not from the abstract
            // DriveComponentService property; if the delegate or its result is null, null is
            // passed on to both factory methods.
            var driveComponentService = LogicRequestDelegate?.Invoke()?.DriveComponentService;

            // Factory and validator must exist before the view model, which takes both as
            // constructor arguments.
            _configuredPartFactory = CreateConfiguredPartFactory(driveComponentService);
            _driveComponentSetValidator = CreateDriveComponentSetValidator(driveComponentService);

            // Each Invoke here is a separate call to the delegate, once for the components and
            // once more for the dialog service.
            _instance = new DriveConfiguratorViewModel(LogicRequestDelegate?.Invoke()?.DriveComponents, _messagerHub, translationContainer, 
                driveComponentService, _configuredPartFactory, _driveComponentSetValidator)
            {
                HostDialogService = LogicRequestDelegate?.Invoke()?.HostServicesProvider?.GetHostDialogService()
            };

        }
    }
}
