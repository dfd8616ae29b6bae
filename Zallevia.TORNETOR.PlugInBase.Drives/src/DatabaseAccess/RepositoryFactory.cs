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
        private readonly string controllerPattern;
        private Catalog catalog;

        /// <summary>Opens DrivesDatabase.xml beside this assembly (all controllers).</summary>
        public RepositoryFactory()
            : this(null, DefaultDatabaseFile, true)
        {
        }

        /// <summary>Opens DrivesDatabase.xml beside this assembly for the controllers of the pattern (SQL LIKE, e.g. CMMO-ST%).</summary>
        public RepositoryFactory(string controllerPattern, bool disposeConnection = true)
            : this(controllerPattern, DefaultDatabaseFile, disposeConnection)
        {
        }

        /// <summary>Opens the database file for the controllers of the pattern.</summary>
        public RepositoryFactory(string controllerPattern, string databaseFile, bool disposeConnection)
        {
            this.controllerPattern = controllerPattern;
            using (var stream = File.OpenRead(databaseFile))
            {
                database = (DrivesDatabase)new XmlSerializer(typeof(DrivesDatabase)).Deserialize(stream);
            }
        }

        private static string DefaultDatabaseFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(RepositoryFactory).Assembly.Location), DefaultDatabaseFileName); }
        }

        private Catalog Catalog
        {
            get { return catalog ?? (catalog = new Catalog(database, controllerPattern, null)); }
        }

        public AxisRepository GetAxisRepository()
        {
            return new AxisRepository(database.Axes ?? new List<Axis>());
        }

        public IControllerRepository GetControllerRepository()
        {
            return Catalog;
        }

        public IMotorRepository GetMotorRepository()
        {
            return Catalog;
        }

        public IMountingKitRepository GetMountingKitRepository()
        {
            return Catalog;
        }

        public IDriveSystemRepository GetDriveSystemRepository()
        {
            return Catalog;
        }

        public IOmsSystemRepository GetOmsSystemRepository()
        {
            return Catalog;
        }

        /// <summary>The developer mode of this factory (one per factory: enabling it holds for its repositories).</summary>
        public IDeveloperModeRepository GetDeveloperModeRepository()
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
    }

    /// <summary>The axes of the drives database.</summary>
    public class AxisRepository : IAxisRepository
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

        public Axis GetAxisById(long id)
        {
            return axes.FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// The axis's type code with its stroke in the unit of the position factor (mm times positionFactor, as many
        /// decimals as its CACOS factor gives): the working stroke, or the axis's length for an extra long stroke; the
        /// type code alone where the database has no stroke; null for an unknown axis.
        /// </summary>
        public string GetAxisDescription(long id, double positionFactor, bool extralongStroke, double cacosPositionFactor)
        {
            Axis axis = GetAxisById(id);
            if (axis == null) return null;
            double stroke = extralongStroke && axis.Length.HasValue ? axis.Length.Value : axis.WorkingStroke;
            if (stroke <= 0) return axis.TypeCode;
            int decimals = cacosPositionFactor > 1 ? (int)Math.Round(Math.Log10(cacosPositionFactor)) : 0;
            return axis.TypeCode + "-" + Math.Round(stroke * positionFactor, decimals).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The picture of the axis's measures for the homing direction (a blank picture: the database holds no images).</summary>
        public System.Drawing.Image GetMeasureImage(long axisTypeId, HomingDirection homingDirection)
        {
            return new System.Drawing.Bitmap(320, 200);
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

        [XmlArray("Gears"), XmlArrayItem("Gear")]
        public List<Gear> Gears { get; set; }

        [XmlArray("MountingKits"), XmlArrayItem("MountingKit")]
        public List<MountingKit> MountingKits { get; set; }

        [XmlArray("DriveSystems"), XmlArrayItem("DriveSystem")]
        public List<DriveSystem> DriveSystems { get; set; }

        [XmlArray("OmsSystems"), XmlArrayItem("OmsSystem")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.OmsSystem> OmsSystems { get; set; }

        [XmlArray("ForceTransferPrinciples"), XmlArrayItem("ForceTransferPrinciple")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData.ForceTransferPrinciple> ForceTransferPrinciples { get; set; }

        [XmlArray("Guidances"), XmlArrayItem("Guidance")]
        public List<Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData.Guidance> Guidances { get; set; }

        /// <summary>The key that switches the developer mode on (none in the shipped database).</summary>
        public string DeveloperModeKey { get; set; }
    }
}
