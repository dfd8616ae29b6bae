// Written for this build from its callers (the closed-loop simulation 170 takes the open-shaft axis from
// GetAxisRepository().GetAxisById; the device broker 288 is handed a factory): the first commit holds no declaration and
// no database. The drives database ships with the code in its plainest form, DrivesDatabase.xml beside this assembly,
// holding the records the code looks up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain
{
    /// <summary>Opens the drives database and hands out its repositories.</summary>
    public class RepositoryFactory : IDisposable
    {
        public const string DefaultDatabaseFileName = "DrivesDatabase.xml";

        private readonly DrivesDatabase database;

        /// <summary>Opens DrivesDatabase.xml beside this assembly.</summary>
        public RepositoryFactory()
            : this(Path.Combine(Path.GetDirectoryName(typeof(RepositoryFactory).Assembly.Location), DefaultDatabaseFileName))
        {
        }

        /// <summary>
        /// Opens the drives database of a controller family (the controllers of other families are left out). The
        /// database file a plug-in names (drives.sdf) is the DrivesDatabase.xml in its folder, else the one beside this
        /// assembly.
        /// </summary>
        public RepositoryFactory(string controllerName, string databaseFile, bool readOnly)
            : this(DatabaseFileIn(databaseFile))
        {
            ControllerName = controllerName;
        }

        private static string DatabaseFileIn(string databaseFile)
        {
            string folder = databaseFile != null ? Path.GetDirectoryName(databaseFile) : null;
            string candidate = folder != null ? Path.Combine(folder, DefaultDatabaseFileName) : null;
            return candidate != null && File.Exists(candidate)
                ? candidate
                : Path.Combine(Path.GetDirectoryName(typeof(RepositoryFactory).Assembly.Location), DefaultDatabaseFileName);
        }

        /// <summary>The controller family the factory serves (null: all).</summary>
        public string ControllerName { get; private set; }

        /// <summary>Whether records under development are visible (a test database).</summary>
        public bool DeveloperMode { get; private set; }

        public RepositoryFactory(string databaseFile)
        {
            using (var stream = File.OpenRead(databaseFile))
            {
                database = (DrivesDatabase)new XmlSerializer(typeof(DrivesDatabase)).Deserialize(stream);
            }
        }

        public AxisRepository GetAxisRepository()
        {
            return new AxisRepository(database.Axes ?? new List<Axis>());
        }

        public ControllerRepository GetControllerRepository()
        {
            var controllers = (database.Controllers ?? new List<Controller>())
                .Where(c => ControllerName == null || c.TypeCode == null || c.TypeCode.StartsWith(ControllerName, StringComparison.OrdinalIgnoreCase));
            return new ControllerRepository(controllers.ToList());
        }

        public MotorRepository GetMotorRepository()
        {
            return new MotorRepository(database.Motors ?? new List<Motor>());
        }

        public ClutchRepository GetClutchRepository()
        {
            return new ClutchRepository(database.Clutches ?? new List<Clutch>());
        }

        public MountingKitRepository GetMountingKitRepository()
        {
            return new MountingKitRepository(database.MountingKits ?? new List<MountingKit>());
        }

        public DeveloperModeRepository GetDeveloperModeRepository()
        {
            return new DeveloperModeRepository(this);
        }

        internal void SetDeveloperMode(bool enabled)
        {
            DeveloperMode = enabled;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The axes of the drives database.</summary>
    public class AxisRepository
    {
        private readonly IList<Axis> axes;

        internal AxisRepository(IList<Axis> axes)
        {
            this.axes = axes;
        }

        /// <summary>The axis with this id; null if the database has none.</summary>
        public Axis GetAxisById(int id)
        {
            return axes.FirstOrDefault(a => a.Id == id);
        }

        /// <summary>The axis' order text: its type code with the stroke (in the display unit, by its factor) or "-unlimited".</summary>
        public string GetAxisDescription(int id, double workingStroke, bool isUnlimited, double unitFactor)
        {
            Axis axis = GetAxisById(id);
            if (axis == null) return string.Empty;
            if (!axis.Linear) return axis.TypeCode;
            double stroke = unitFactor != 0 ? workingStroke / unitFactor : workingStroke;
            return axis.TypeCode + (isUnlimited ? "-unlimited" : "-" + Math.Round(stroke).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>The picture of the axis (the database holds none: a blank placeholder).</summary>
        public System.Drawing.Image GetAxisImage(int id)
        {
            return Placeholder.Image();
        }

        /// <summary>The picture of the axis' measuring directions (a blank placeholder).</summary>
        public System.Drawing.Image GetMeasureImage(int id, int homingDirection)
        {
            return Placeholder.Image();
        }
    }

    /// <summary>The controllers of the drives database.</summary>
    public class ControllerRepository
    {
        private readonly IList<Controller> controllers;

        internal ControllerRepository(IList<Controller> controllers)
        {
            this.controllers = controllers;
        }

        /// <summary>The controller of this type code (the family's first one for a family name); null if none.</summary>
        public Controller GetController(string name)
        {
            return controllers.FirstOrDefault(c => string.Equals(c.TypeCode, name, StringComparison.OrdinalIgnoreCase))
                   ?? controllers.FirstOrDefault(c => name != null && c.TypeCode != null && c.TypeCode.StartsWith(name, StringComparison.OrdinalIgnoreCase));
        }

        public Controller GetControllerById(int id)
        {
            return controllers.FirstOrDefault(c => c.Id == id);
        }
    }

    /// <summary>The motors of the drives database.</summary>
    public class MotorRepository
    {
        private readonly IList<Motor> motors;

        internal MotorRepository(IList<Motor> motors)
        {
            this.motors = motors;
        }

        /// <summary>The motor with this id (for the controller: the database keeps one record per motor); null if none.</summary>
        public Motor GetMotorById(Controller controller, int id)
        {
            return motors.FirstOrDefault(m => m.Id == id);
        }

        /// <summary>The picture of the motor (the database holds none: a blank placeholder).</summary>
        public System.Drawing.Image GetMotorImage(int id)
        {
            return Placeholder.Image();
        }
    }

    /// <summary>The clutches of the drives database: which joins a motor and an axis.</summary>
    public class ClutchRepository
    {
        private readonly IList<Clutch> clutches;

        internal ClutchRepository(IList<Clutch> clutches)
        {
            this.clutches = clutches;
        }

        public Clutch GetClutch(int motorId, int axisId, bool parallelMount)
        {
            return clutches.FirstOrDefault(c => c.MotorId == motorId && c.AxisId == axisId && c.ParallelMount == parallelMount);
        }

        public Clutch GetClutch(Motor motor, Axis axis, bool parallelMount)
        {
            return motor == null || axis == null ? null : GetClutch(motor.Id, axis.Id, parallelMount);
        }
    }

    /// <summary>The mounting kits of the drives database.</summary>
    public class MountingKitRepository
    {
        private readonly IList<MountingKit> mountingKits;

        internal MountingKitRepository(IList<MountingKit> mountingKits)
        {
            this.mountingKits = mountingKits;
        }

        public MountingKit GetMountingKitById(int id)
        {
            return mountingKits.FirstOrDefault(k => k.Id == id);
        }

        public bool IsDefaultMountingKit(MountingKit mountingKit)
        {
            return mountingKit != null && mountingKit.IsDefault;
        }
    }

    /// <summary>Switches a test database's records under development on (by the developer key).</summary>
    public class DeveloperModeRepository
    {
        private readonly RepositoryFactory factory;

        internal DeveloperModeRepository(RepositoryFactory factory)
        {
            this.factory = factory;
        }

        public void EnableDeveloperMode(string key)
        {
            Guid guid;
            factory.SetDeveloperMode(Guid.TryParse(key, out guid));
        }
    }

    /// <summary>The blank picture for records the database holds no picture of.</summary>
    internal static class Placeholder
    {
        public static System.Drawing.Image Image()
        {
            return new System.Drawing.Bitmap(1, 1);
        }
    }

    /// <summary>Contents of the database file.</summary>
    [XmlRoot("DrivesDatabase")]
    public class DrivesDatabase
    {
        [XmlArray("Axes"), XmlArrayItem("Axis")]
        public List<Axis> Axes { get; set; }

        [XmlArray("Controllers"), XmlArrayItem("Controller")]
        public List<Controller> Controllers { get; set; }

        [XmlArray("Motors"), XmlArrayItem("Motor")]
        public List<Motor> Motors { get; set; }

        [XmlArray("Clutches"), XmlArrayItem("Clutch")]
        public List<Clutch> Clutches { get; set; }

        [XmlArray("MountingKits"), XmlArrayItem("MountingKit")]
        public List<MountingKit> MountingKits { get; set; }
    }
}
