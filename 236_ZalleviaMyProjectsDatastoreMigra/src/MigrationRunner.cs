/*
 * Loads migration step types from DatastoreMigrations.dll in a folder, keeps them ordered by
 * target version, and runs them against a SQLite connection string. Construction takes the
 * connection string and folder from the arguments or from migrator.config.json, then creates one
 * instance of every IMigration type. Run executes the enabled steps newer than UpgradeFrom in
 * ascending order and stops at the first failure; RunByName executes one named step.
 * LastUpgradedVersion records the target of the last step run. Static helpers check whether a file
 * opens as a SQLite database and map the result to a flaw code.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.MyProjects.Datastore.Migration.Configuration;
using Newtonsoft.Json;
using log4net;

namespace Zallevia.MyProjects.Datastore.Migration
{
    public class MigrationRunner
    {
        /// <summary>
        /// A relative path, resolved against the process's current directory.
        /// </summary>
        private const string CONFIG_PATH = "migrator.config.json";
        private static readonly ILog Log = LogManager.GetLogger("MigrationRunner");
        /// <summary>
        /// Assigned once by the constructor and iterated in ascending descriptor target version.
        /// </summary>
        private readonly ISet<IMigration> migrations;

        /// <summary>
        /// Passed as backupNeeded to every Execute call.
        /// </summary>
        public bool CreateBackupWhenMigrate
        {
            get;
            set;
        } = true;

        public MigrationRunner(string connectionString = null, string migrationsFolder = null, Version upgradeFrom = null)
        {
            initialise(connectionString, migrationsFolder, upgradeFrom);
            migrations = loadMigrations();
        }

        /// <summary>
        /// Builds, for example, "Data Source=C:\data\store.db;Version=3;" from the file path.
        /// </summary>
        public MigrationRunner(FileInfo databasePath, string migrationsFolder = null, Version upgradeFrom = null)
        {
            var connectionString = new StringBuilder();
            connectionString.Append("Data Source=");
            connectionString.Append(databasePath);
            connectionString.Append(";Version=3;");

            initialise(connectionString.ToString(), migrationsFolder, upgradeFrom);
            migrations = loadMigrations();
        }

        public string ConnectionString
        {
            get;
            set;
        }

        public string MigrationsFolder
        {
            get;
            set;
        }

        public ISet<IMigration> Migrations => migrations;

        public Version UpgradeFrom
        {
            get;
            set;
        }

        public Version LastUpgradedVersion
        {
            get;
            set;
        }

        public bool Run()
        {
            return executeMigrations(migrations);
        }

        public bool RunByName(string migrationStepName, bool overrideEnable = false)
        {
            return executeMigrationByName(migrations, migrationStepName, overrideEnable);
        }

        /// <summary>
        /// A null upgradeFrom becomes 0.0. Arguments take precedence, and the config file fills
        /// only null ones; a config file missing a key supplies an empty string, which passes the
        /// null checks below.
        /// </summary>
        private void initialise(string connectionString, string migrationsFolder, Version upgradeFrom)
        {
            if (upgradeFrom == null)
            {
                upgradeFrom = new Version(0, 0);
            }

            UpgradeFrom = upgradeFrom;

            // Assume that we have not upgraded to any version from the current.
            LastUpgradedVersion = new Version(0, 0);

            var config = loadConfiguration(CONFIG_PATH);

            ConnectionString = connectionString ?? config?.ConnectionString;
            MigrationsFolder = migrationsFolder ?? config?.MigrationsFolder;

            if (ConnectionString == null)
            {
                throw new ArgumentNullException(nameof(ConnectionString));
            }

            if (MigrationsFolder == null)
            {
                throw new ArgumentNullException(nameof(MigrationsFolder));
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. A read or parse error is printed to the
        /// console and rethrown, so a malformed file makes construction fail.
        /// </summary>
        private DatastoreConfiguration loadConfiguration(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                // Load the file content
                var jsonContent = File.ReadAllText(path, Encoding.UTF8);

                var result = JsonConvert.DeserializeObject<DatastoreConfiguration>(jsonContent);

                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);

                throw;
            }
        }

        /// <summary>
        /// Only DatastoreMigrations.dll in the folder is scanned. Every type implementing
        /// IMigration is instantiated, and a load failure is logged and rethrown.
        /// </summary>
        private ISet<IMigration> loadMigrations()
        {
            // The comparer treats equal target versions as equal, so of two migrations with the
            // same VersionTo the set keeps only the first added.
            ISet<IMigration> sortedSet = new SortedSet<IMigration>(new MigrationComparer());
            var directoryInfo = new DirectoryInfo(MigrationsFolder);

            // Make sure we have an existing directory
            if (!directoryInfo.Exists)
            {
                throw new DirectoryNotFoundException("The directory containing the migration objects could not be found.");
            }

            // Collect the migration steps
            var migrationFiles = directoryInfo.GetFiles("DatastoreMigrations.dll");
            foreach (var fileInfo in migrationFiles)
            {
                try
                {
                    var types = Assembly.LoadFrom(fileInfo.FullName).GetTypes();

                    foreach (var type in types)
                    {
                        // GetInterfaces includes inherited interfaces, so subclasses of a class
                        // implementing IMigration qualify too.
                        if (type.GetInterfaces().Contains(typeof(IMigration)))
                        {
                            // Each type needs a parameterless constructor. For MigrationBase
                            // subclasses this is where the descriptor attribute is read.
                            sortedSet.Add((IMigration)Activator.CreateInstance(type));
                            Log.Info($"Added a migration for {type.Name}.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Assemblies that fail to load stop the runner from being created
                    Log.Warn($"Failed to load assembly '{fileInfo.Name}', Reason: {ex.Message}");
                    throw;
                }
            }

            return sortedSet;
        }

        /// <summary>
        /// Executes the enabled migrations whose target version is newer than the version to upgrade from.
        /// </summary>
        /// <param name="migrationSteps">The migrations steps (migrations)</param>
        /// <returns>A boolean containing the status of the atempt.</returns>
        private bool executeMigrations(ISet<IMigration> migrationSteps)
        {
            foreach (var migration in migrationSteps)
            {
                // Check if this migration is to be taken in account and act accordingly
                if (migration.Enabled && UpgradeFrom < migration.VersionTo)
                {
                    // Process the migration
                    if (migration.Execute(ConnectionString, CreateBackupWhenMigrate))
                    {
                        // Disable this migration
                        migration.Enabled = false;
                    }
                    else
                    {
                        // Stops at once and leaves LastUpgradedVersion at the previous successful
                        // step, which MigrationHelper puts in its error message.
                        return false;
                    }

                    // Register the last version processed
                    LastUpgradedVersion = migration.VersionTo;
                }
            }

            return true;
        }

        private bool executeMigrationByName(ISet<IMigration> migrationSteps, string name, bool overrideEnable)
        {
            foreach (var migration in migrationSteps)
            {
                // overrideEnable lets a disabled step run by name.
                var enabled = migration.Enabled | overrideEnable;
                // Check if this migration is to be taken in account and act accordingly
                if (migration.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase) && enabled)
                {
                    // Process the migration
                    var success = enabled && migration.Execute(ConnectionString, CreateBackupWhenMigrate);

                    // Set even when Execute failed.
                    LastUpgradedVersion = migration.VersionTo;

                    return success;
                }
            }

            // Reached when no enabled step has the name, and reported as success.
            return true;
        }

        public static bool CheckForValidDatabase(FileInfo fileToCheck)
        {
            var ret = false;

            // FailIfMissing=True makes Open throw for a missing file instead of creating an empty
            // database.
            using (var connection = new SQLiteConnection($"Data Source={fileToCheck};FailIfMissing=True;Version=3;"))
            {
                try
                {
                    // Try a transaction (for database existence, integrity and table integrity checks)
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    {
                        // The transaction is rolled back at once, so nothing is written; any
                        // exception from opening or beginning it makes the result false.
                        transaction.Rollback();
                    }

                    ret = true;
                }
                catch (Exception ex)
                {
                    Log.Warn($"CheckForValidDatabase(FileInfo): bool - {ex.Message}.", ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns MissingDatabaseFile when the file is absent, EmptyDatabaseFile when it does not
        /// open as a database, and NoErrors otherwise. The flaw exceptions are thrown and caught
        /// locally only to carry the code, while any other exception is logged and rethrown.
        /// </summary>
        public static DatastoreIntegrityFlawType CheckForIntegrity(FileInfo fileToCheck)
        {
            var result = DatastoreIntegrityFlawType.NoErrors;

            try
            {
                if (!fileToCheck.Exists)
                {
                    throw new DatastoreMigrationException {DatastoreIntegrityFlaw = DatastoreIntegrityFlawType.MissingDatabaseFile};
                }

                if (!CheckForValidDatabase(fileToCheck))
                {
                    throw new DatastoreMigrationException {DatastoreIntegrityFlaw = DatastoreIntegrityFlawType.EmptyDatabaseFile};
                }
            }
            catch (DatastoreMigrationException ex)
            {
                Log.Warn(ex.Message, ex);

                result = ex.DatastoreIntegrityFlaw;
            }
            catch (Exception ex)
            {
                Log.Warn("Unknown exception.", ex);
                throw;
            }

            return result;
        }
    }
}
