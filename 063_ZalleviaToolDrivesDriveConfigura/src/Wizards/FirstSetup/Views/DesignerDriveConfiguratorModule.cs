/*
 * Designer-only configurator module that supplies no real dependencies. DriveComponentService has
 * no initializer and the class declares no constructor, so it returns null. Both factory methods
 * throw NotSupportedException, so GetDriveConfigurator with a non-null delegate fails inside
 * Initialize at CreateConfiguredPartFactory before any view model is built.
 */
using System;
using Zallevia.InteractiveGraphics.Domain.Interfaces;
using Zallevia.Tool.Drives.DriveConfiguration;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Logic;
using Zallevia.Tool.Drives.DriveConfiguration.Logic.DriverLinkProvider;
using Zallevia.Tool.Drives.InteractiveGraphics.Domain;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.Geometry;
using Zallevia.Tool.Drives.Logic.Geometry.Serialization;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    /// <summary>
    /// Augmented <see cref="DriveConfiguratorModule"/> to inject local dependencies for designer.
    /// More flexibility can be added once needed.
    /// </summary>
    internal class DesignerDriveConfiguratorModule : DriveConfiguratorModule
    {
        public override IDriveComponentService DriveComponentService { get; }

        /// <summary>
        /// Throws instead of building a factory; any use of this module that reaches Initialize
        /// stops here.
        /// </summary>
        protected override ConfiguredPartFactory CreateConfiguredPartFactory(IDriveComponentService driveComponentService)
        {
            throw new NotSupportedException();
        }

        protected override DriveComponentSetValidator CreateDriveComponentSetValidator(IDriveComponentService service)
        {
            throw new NotSupportedException();
        }
    }
}
