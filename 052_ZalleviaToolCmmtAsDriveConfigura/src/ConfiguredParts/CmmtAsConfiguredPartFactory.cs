/*
 * Creates configured part objects for the CMMT-AS family, handing each one the component service
 * given at construction. Only axes and motors get family-specific subclasses. Gears, mounting kits
 * and servo drives use the shared base types directly.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts
{
    public class CmmtAsConfiguredPartFactory : ConfiguredPartFactory
    {
        /// <summary>
        /// Stored in the inherited field, so every part this factory creates shares one service
        /// instance.
        /// </summary>
        public CmmtAsConfiguredPartFactory(IDriveComponentService driveComponentService)
        {
            _driveComponentService = driveComponentService;
        }

        /// <summary>
        /// No CMMT-AS gear subclass exists, so the generic configured gear is returned.
        /// </summary>
        public override ConfiguredGear NewConfiguredGear(IGear gear)
        {
            return new ConfiguredGear(gear, _driveComponentService);
        }

        public override ConfiguredAxis NewConfiguredAxis(IAxis axis)
        {
            return new CmmtAsConfiguredAxis(axis, _driveComponentService);
        }

        public override ConfiguredMotor NewConfiguredMotor(IMotor motor)
        {
            return new CmmtAsConfiguredMotor(motor, _driveComponentService);
        }

        /// <summary>
        /// Mounting kits and servo drives likewise use the shared types with the same service.
        /// </summary>
        public override ConfiguredMountingKit NewConfiguredMountingKit(IMountingKit mountingKit)
        {
            return new ConfiguredMountingKit(mountingKit, _driveComponentService);
        }

        public override ConfiguredServoDrive NewConfiguredServoDrive(IController servoDrive)
        {
            return new ConfiguredServoDrive(servoDrive, _driveComponentService);
        }
    }
}
