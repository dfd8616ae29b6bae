// The closed-loop simulation 170 takes the open-shaft axis from GetAxisRepository().GetAxisById; the device broker 288
// is handed a factory. The drives database is DrivesDatabase.xml beside this assembly, holding the records the code
// looks up.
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
        private readonly string controllerPattern;
        private Catalog catalog;

        /// <summary>Opens DrivesDatabase.xml beside this assembly.</summary>
        public RepositoryFactory()
        {
            database = Load(DefaultDatabaseFile);
        }

        /// <summary>
        /// Opens DrivesDatabase.xml beside this assembly for the controllers of the pattern (SQL LIKE, e.g. CMMO-ST%: the
        /// family is the pattern's text before its first wildcard).
        /// </summary>
        public RepositoryFactory(string controllerPattern, bool disposeConnection = true)
        {
            database = Load(DefaultDatabaseFile);
            this.controllerPattern = controllerPattern;
            ControllerName = controllerPattern != null ? controllerPattern.Split('%', '_')[0] : null;
        }

        private static string DefaultDatabaseFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(RepositoryFactory).Assembly.Location), DefaultDatabaseFileName); }
        }

        /// <summary>
        /// Opens the drives database of a controller family (the controllers of other families are left out). The
        /// database file a plug-in names (drives.sdf) is the DrivesDatabase.xml in its folder, else the one beside this
        /// assembly.
        /// </summary>
        public RepositoryFactory(string controllerName, string databaseFile, bool readOnly)
        {
            database = Load(DatabaseFileIn(databaseFile));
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

        private static DrivesDatabase Load(string databaseFile)
        {
            using (var stream = File.OpenRead(databaseFile))
            {
                return (DrivesDatabase)new XmlSerializer(typeof(DrivesDatabase)).Deserialize(stream);
            }
        }

        private Catalog Catalog
        {
            get { return catalog ?? (catalog = new Catalog(database, controllerPattern, null)); }
        }

        public AxisRepository GetAxisRepository()
        {
            return new AxisRepository(database.Axes ?? new List<Axis>());
        }

        public ControllerRepository GetControllerRepository()
        {
            var controllers = (database.Controllers ?? new List<Controller>())
                .Where(c => ControllerName == null || c.TypeCode == null || Like(c.TypeCode, ControllerName));
            return new ControllerRepository(controllers.ToList(), Catalog);
        }

        public MotorRepository GetMotorRepository()
        {
            return new MotorRepository(database.Motors ?? new List<Motor>(), Catalog);
        }

        public ClutchRepository GetClutchRepository()
        {
            return new ClutchRepository(database.Clutches ?? new List<Clutch>());
        }

        public MountingKitRepository GetMountingKitRepository()
        {
            return new MountingKitRepository(database.MountingKits ?? new List<MountingKit>(), Catalog);
        }

        public DeveloperModeRepository GetDeveloperModeRepository()
        {
            return new DeveloperModeRepository(this);
        }

        internal void SetDeveloperMode(bool enabled)
        {
            DeveloperMode = enabled;
        }

        public IDriveSystemRepository GetDriveSystemRepository()
        {
            return Catalog;
        }

        public IOmsSystemRepository GetOmsSystemRepository()
        {
            return Catalog;
        }

        /// <summary>The motors of one drive system.</summary>
        public IEnhancedMotorRepository GetEnhancedMotorRepository(int driveSystemId)
        {
            return new Catalog(database, controllerPattern, driveSystemId);
        }

        /// <summary>The axes of one drive system.</summary>
        public IEnhancedAxisRepository GetEnhancedAxisRepository(int driveSystemId)
        {
            return new Catalog(database, controllerPattern, driveSystemId);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Whether the text matches the pattern as SQL's LIKE matches (the plug-ins name their families so: "CMMS-ST%"):
        /// % stands for any characters, _ for one; without a wildcard the pattern is a prefix.
        /// </summary>
        internal static bool Like(string text, string pattern)
        {
            if (pattern.IndexOf('%') < 0 && pattern.IndexOf('_') < 0)
            {
                return text.StartsWith(pattern, StringComparison.OrdinalIgnoreCase);
            }
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(text, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }

    /// <summary>The axes of the drives database.</summary>
    public class AxisRepository : IAxisRepository
    {
        private readonly IList<Axis> axes;

        internal AxisRepository(IList<Axis> axes)
        {
            this.axes = axes;
        }

        internal IList<Axis> Axes
        {
            get { return axes; }
        }

        /// <summary>The axis with this id, a record of the caller's own (as a query's); null if the database has none.</summary>
        public Axis GetAxisById(int id)
        {
            return GetAxisById((long)id);
        }

        public Axis GetAxisById(long id)
        {
            Axis axis = axes.FirstOrDefault(a => a.Id == id);
            return axis != null ? axis.Copy() : null;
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

        public System.Drawing.Image GetMeasureImage(long id, HomingDirection homingDirection)
        {
            return GetMeasureImage((int)id, (int)homingDirection);
        }
    }

    /// <summary>The controllers of the drives database.</summary>
    public class ControllerRepository : IControllerRepository
    {
        private readonly IList<Controller> controllers;
        private readonly Catalog catalog;

        internal ControllerRepository(IList<Controller> controllers, Catalog catalog)
        {
            this.controllers = controllers;
            this.catalog = catalog;
        }

        public Controller GetControllerById(long id)
        {
            return controllers.FirstOrDefault(c => c.Id == id);
        }

        public List<DriveSystem> GetSupportedDriveSystems()
        {
            return catalog.GetSupportedDriveSystems();
        }

        /// <summary>The controller of this type code (the family's first one for a family name); null if none.</summary>
        public Controller GetController(string name)
        {
            return controllers.FirstOrDefault(c => string.Equals(c.TypeCode, name, StringComparison.OrdinalIgnoreCase))
                   ?? controllers.FirstOrDefault(c => name != null && c.TypeCode != null && RepositoryFactory.Like(c.TypeCode, name));
        }

        public Controller GetControllerById(int id)
        {
            return controllers.FirstOrDefault(c => c.Id == id);
        }

        /// <summary>The controllers of the factory's family (all of them for a factory without one), in database order.</summary>
        public List<Controller> GetRelatedControllers()
        {
            return controllers.ToList();
        }

        /// <summary>The picture of the controller (the database holds none: a blank placeholder).</summary>
        public System.Drawing.Image GetControllerImage(int id)
        {
            return Placeholder.Image();
        }
    }

    /// <summary>The motors of the drives database.</summary>
    public class MotorRepository : IMotorRepository
    {
        private readonly IList<Motor> motors;
        private readonly Catalog catalog;

        internal MotorRepository(IList<Motor> motors, Catalog catalog)
        {
            this.motors = motors;
            this.catalog = catalog;
        }

        internal IList<Motor> Motors
        {
            get { return motors; }
        }

        public Motor GetMotorById(Controller controller, long id)
        {
            return catalog.GetMotorById(controller, id);
        }

        /// <summary>Whether the gear is made for a customer (not of the standard range).</summary>
        public bool IsSpecialGear(Gear gear)
        {
            return gear != null && gear.IsSpecial;
        }

        public Gear GetGearById(long id)
        {
            return catalog.GetGearById(id);
        }

        public Gear GetGearByDataId(long dataId)
        {
            return catalog.GetGearByDataId(dataId);
        }

        /// <summary>
        /// Whether the controller drives the motor: the motor names the controller (or no controller at all) and its nominal
        /// voltage is not above the controller's load voltage.
        /// </summary>
        /// <summary>Whether the controller (by id) drives the motor (by id).</summary>
        public bool IsMotorSupportedByController(int motorId, int controllerId)
        {
            Controller controller = catalog.GetControllerById(controllerId);
            return IsMotorSupportedByController(GetMotorById(controller, motorId), controller);
        }

        /// <summary>Whether the controller (by id) drives a motor of the nominal voltage (a user-defined motor).</summary>
        public bool IsMotorSupportedByController(double motorNominalVoltage, int controllerId)
        {
            Controller controller = catalog.GetControllerById(controllerId);
            return controller != null && (!controller.LoadVoltage.HasValue || motorNominalVoltage <= controller.LoadVoltage.Value);
        }

        public bool IsMotorSupportedByController(Motor motor, Controller controller)
        {
            if (motor == null || controller == null) return false;
            if (motor.ControllerIds != null && motor.ControllerIds.Count > 0 && !motor.ControllerIds.Contains(controller.Id)) return false;
            return !motor.Voltage.HasValue || !controller.LoadVoltage.HasValue || motor.Voltage.Value <= controller.LoadVoltage.Value;
        }

        public Motor GetMotorByAxisId(Controller controller, long axisId)
        {
            return catalog.GetMotorByAxisId(controller, axisId);
        }

        public Motor GetMotorByIdentcode(Controller controller, string identcode)
        {
            return catalog.GetMotorByIdentcode(controller, identcode);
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
    public class MountingKitRepository : IMountingKitRepository
    {
        private readonly IList<MountingKit> mountingKits;
        private readonly Catalog catalog;

        internal MountingKitRepository(IList<MountingKit> mountingKits, Catalog catalog)
        {
            this.mountingKits = mountingKits;
            this.catalog = catalog;
        }

        internal IList<MountingKit> MountingKits
        {
            get { return mountingKits; }
        }

        public MountingKit GetMountingKitById(long id)
        {
            return catalog.GetMountingKitById(id);
        }

        public MountingKit GetDefaultMountingKit()
        {
            return catalog.GetDefaultMountingKit();
        }

        public MountingKit GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(Motor motor, Axis axis, Gear gear)
        {
            return catalog.GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(motor, axis, gear);
        }

        public MountingKit GetConnectionShaftOrDefaultMountingKitConnectionShaft(Axis axis)
        {
            return catalog.GetConnectionShaftOrDefaultMountingKitConnectionShaft(axis);
        }

        public MountingKit GetMountingKitById(int id)
        {
            return mountingKits.FirstOrDefault(k => k.Id == id);
        }

        public bool IsDefaultMountingKit(MountingKit mountingKit)
        {
            return mountingKit != null && mountingKit.IsDefault;
        }

        /// <summary>The kit that joins the motor (with its gear, parallel or not) to the axis; null where the database names none.</summary>
        public MountingKit GetMountingKit(Motor motor, Axis axis, Gear gear, bool parallelMount)
        {
            return mountingKits.FirstOrDefault(k => !k.IsConnectionShaft && motor != null && axis != null
                                                    && k.MotorId == motor.Id && k.AxisId == axis.Id && k.ParallelMount == parallelMount
                                                    && (k.GearId == null || (gear != null && k.GearId == gear.Id)));
        }

        /// <summary>The connection shaft of the axis; null where the database names none.</summary>
        public MountingKit GetConnectionShaft(Axis axis)
        {
            return mountingKits.FirstOrDefault(k => k.IsConnectionShaft && axis != null && k.AxisId == axis.Id);
        }
    }

    /// <summary>Switches a test database's records under development on (by the developer key).</summary>
    public class DeveloperModeRepository : IDeveloperModeRepository
    {
        private readonly RepositoryFactory factory;

        internal DeveloperModeRepository(RepositoryFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>Switches the developer mode on for a key (a GUID); false and off for any other text.</summary>
        public bool EnableDeveloperMode(string key)
        {
            Guid guid;
            factory.SetDeveloperMode(Guid.TryParse(key, out guid));
            return factory.DeveloperMode;
        }

        /// <summary>Whether only released components are offered (unless the developer mode is on).</summary>
        public bool ShowOnlyReleasedComponents
        {
            get { return !factory.DeveloperMode; }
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

        [XmlArray("Gears"), XmlArrayItem("Gear")]
        public List<Gear> Gears { get; set; }

        [XmlArray("DriveSystems"), XmlArrayItem("DriveSystem")]
        public List<DriveSystem> DriveSystems { get; set; }

        [XmlArray("OmsSystems"), XmlArrayItem("OmsSystem")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.OmsSystem> OmsSystems { get; set; }

        [XmlArray("ForceTransferPrinciples"), XmlArrayItem("ForceTransferPrinciple")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData.ForceTransferPrinciple> ForceTransferPrinciples { get; set; }

        [XmlArray("Guidances"), XmlArrayItem("Guidance")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData.Guidance> Guidances { get; set; }

        /// <summary>The key that switches the developer mode of the repositories on (none in the shipped database).</summary>
        public string DeveloperModeKey { get; set; }
    }
}
