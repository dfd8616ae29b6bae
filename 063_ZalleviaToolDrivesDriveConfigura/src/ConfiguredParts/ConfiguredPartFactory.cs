// The part wizards make their list entries with it, the drive configuration handler the internal motor of an axis; a
// device tool's module (CMMT-AS, 052) derives its factory from it to give the parts of its own kind (axis and motor with
// the device's enumeration entries).
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    /// <summary>Makes the configured part that wraps a drive component of the database.</summary>
    public abstract class ConfiguredPartFactory
    {
        protected IDriveComponentService _driveComponentService;

        public abstract ConfiguredServoDrive NewConfiguredServoDrive(IController servoDrive);

        public abstract ConfiguredMotor NewConfiguredMotor(IMotor motor);

        public abstract ConfiguredGear NewConfiguredGear(IGear gear);

        public abstract ConfiguredMountingKit NewConfiguredMountingKit(IMountingKit mountingKit);

        public abstract ConfiguredAxis NewConfiguredAxis(IAxis axis);
    }
}
