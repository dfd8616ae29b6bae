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
    }

    /// <summary>Contents of the database file.</summary>
    [XmlRoot("DrivesDatabase")]
    public class DrivesDatabase
    {
        [XmlArray("Axes"), XmlArrayItem("Axis")]
        public List<Axis> Axes { get; set; }
    }
}
