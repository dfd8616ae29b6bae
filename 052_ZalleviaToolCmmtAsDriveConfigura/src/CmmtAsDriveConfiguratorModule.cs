/*
 * Plugs the CMMT-AS family into the shared drive configurator module. It supplies the component
 * service and swaps in this family's configured part factory and component set validator. The same
 * service instance is passed to both.
 */
using Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Logic;
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.CmmtAs.DriveConfiguration
{
    public class CmmtAsDriveConfiguratorModule : DriveConfiguratorModule
    {
        /// <summary>
        /// Fetched through the logic delegate on every read rather than cached in this module.
        /// </summary>
        public override IDriveComponentService DriveComponentService => LogicRequestDelegate().DriveComponentService;

        protected override ConfiguredPartFactory CreateConfiguredPartFactory(IDriveComponentService driveComponentService) => new CmmtAsConfiguredPartFactory(driveComponentService);

        protected override DriveComponentSetValidator CreateDriveComponentSetValidator(IDriveComponentService driveComponentService) => new CmmtAsDriveComponentSetValidator(driveComponentService);
    }
}
