// Written for this build from their callers (the drive plug-ins' parameter file creation reads a configuration of the
// drive system): the first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data
{
    /// <summary>A drive configuration: the components chosen for a drive system.</summary>
    public class Configuration
    {
        public Configuration()
        {
            AxisOptions = new AxisOptions();
        }

        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller Controller { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor Motor { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Gear MotorGear { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis Axis { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.MountingKit MountingKit { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.MountingKit MountingKitConnectionShaft { get; set; }
        public AxisOptions AxisOptions { get; set; }
    }

    /// <summary>The options of the configuration's axis.</summary>
    public class AxisOptions
    {
        /// <summary>The gear outside the axis (null: none).</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction ExternalGear { get; set; }
    }

    /// <summary>A controller/motor/axis unit sold as one (its order code Identcode and OMS id).</summary>
    public class OmsSystem
    {
        public string OmsId { get; set; }
        public string Identcode { get; set; }
        public int? ControllerIdentificationId { get; set; }
        public int? MotorIdentificationId { get; set; }
        public int? AxisMotorUnitId { get; set; }
        /// <summary>Stroke in mm.</summary>
        public double Length { get; set; }
    }
}
