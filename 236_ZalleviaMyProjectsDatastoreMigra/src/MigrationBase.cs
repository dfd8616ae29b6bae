/*
 * Base for migration steps that describe themselves with MigrationDescriptorAttribute and apply a
 * SQL script to a SQLite database. The constructor copies the name, enabled flag and versions from
 * the attribute on the concrete type. RunSql is the main path: it optionally copies the database
 * file, loads the script from a given file or from a matching embedded .sql resource, and runs it
 * in one transaction. It then writes a versionhistory row whether or not the script succeeded. The
 * backup location found by the copy step is kept in a field and recorded in that row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.MyProjects.Datastore.Migration.Attributes;
using Zallevia.MyProjects.Datastore.Session;
using log4net;

namespace Zallevia.MyProjects.Datastore.Migration
{
    public abstract class MigrationBase
    {
        private static readonly ILog Log = LogManager.GetLogger("MigrationBase");
        /// <summary>
        /// Set once by the constructor. Ordering and history rows read their versions from here, so
        /// changing the public version properties does not change either.
        /// </summary>
        protected MigrationDescriptorAttribute Descriptor;
        /// <summary>
        /// Set only when a backup copy is actually made and null until then. The value carries over
        /// to later calls on the same instance.
        /// </summary>
        private FileInfo backupPath;

        protected MigrationBase()
        {
            // GetType() is the runtime subclass, so each subclass must carry the attribute itself.
            // Otherwise Descriptor is null and the next line throws a NullReferenceException.
            Descriptor = Attribute.GetCustomAttribute(GetType(), typeof(MigrationDescriptorAttribute)) as MigrationDescriptorAttribute;
            Name = Descriptor.Name;
            Enabled = Descriptor.Enabled;
            VersionFrom = Descriptor.VersionFrom;
            VersionTo = Descriptor.VersionTo;

            if (Log.IsInfoEnabled)
            {
                Log.Info($"Migration step '{Name}' is being initialised...");
            }
        }

        public string Name
        {
            get;
            set;
        }

        public bool Enabled
        {
            get;
            set;
        }

        public Version VersionTo
        {
            get;
            set;
        }

        public Version VersionFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Orders by the descriptor's target version. When the other migration is not a
        /// MigrationBase, or is null, this instance is placed first.
        /// </summary>
        public int CompareTo(IMigration other)
        {
            var otherAsMigrationBase = other as MigrationBase;

            return otherAsMigrationBase != null ? Descriptor.VersionTo.CompareTo(otherAsMigrationBase.Descriptor.VersionTo) : -1;
        }

        /// <summary>
        /// Returns true only when the script ran and its transaction committed. Script and loading
        /// failures are logged and reported as false, but a failing history insert still throws
        /// DatastoreMigrationException.
        /// </summary>
        public bool RunSql(string connectionString, string ddlPath = null, bool backupNeeded = true)
        {
            var sqlToRun = string.Empty;
            var successStatus = false;
            Exception exception = null;

            try
            {
                // The copy is taken before the script is loaded or run, so it holds the database
                // as it was before this step.
                if (backupNeeded)
                {
                    BackupAndDropSourceDatabase(connectionString);
                }

                // An explicit path takes precedence over the embedded resource. A missing file
                // throws here, is caught below, and makes the step report false.
                if (ddlPath != null)
                {
                    if (!File.Exists(ddlPath))
                    {
                        throw new FileNotFoundException(string.Concat("Unable to locate the requested DDL script at '", ddlPath, "'. Aborting!"));
                    }

                    sqlToRun = loadDdlFromFile(ddlPath);
                }
                else
                {
                    sqlToRun = loadDdlByConvention();
                }

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"Migration step '{Name}' is being executed...");
                }

                int numOfAffectedRows;
                // The whole script is sent as one command text. If ExecuteNonQuery throws, the
                // transaction is disposed without Commit and rolls back, so none of the script is
                // applied.
                using (var conn = new SQLiteConnection(connectionString))
                {
                    conn.Open();
                    using (var trans = conn.BeginTransaction())
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sqlToRun;
                            numOfAffectedRows = cmd.ExecuteNonQuery();
                        }

                        trans.Commit();
                    }

                    conn.Close();
                }

                successStatus = true;

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"Migration step '{Name}' ran with {numOfAffectedRows} affected rows.");
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                // The log entry holds the full connection string and the full script text.
                var logMsg = $"Unable to run SQL script with connection string: '{connectionString}' and SQL script: '{sqlToRun}'. Exception: {ex}";
                Log.Error(logMsg);
            }

            // This runs outside the try block, for success and failure alike, so any exception it
            // throws reaches the caller.
            UpdateVersionHistory(connectionString, successStatus, exception);
            // Restores the public VersionTo from the descriptor, undoing any change made to the
            // property.
            VersionTo = Descriptor.VersionTo;

            if (Log.IsInfoEnabled)
            {
                Log.Info($"Migration step '{Name}' completed with success status = {successStatus}.");
            }

            return successStatus;
        }

        /// <summary>
        /// Exports to a new temporary file and returns its path, or null if the export throws. The
        /// file is not deleted here; the caller owns it.
        /// </summary>
        public string ExportSourceDatabase(string connectionString, bool exportSchema, bool exportData)
        {
            // Generate temp path for the SQL schema export script
            var sqlToRun = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Replaces the random extension that GetRandomFileName produces, so the export always
            // ends in .sql.
            sqlToRun = Path.ChangeExtension(sqlToRun, ".sql");

            try
            {
                // Export the schema script
                SessionManager.ExportSchema(connectionString, sqlToRun, false, true);
            }
            catch (Exception ex)
            {
                // Something has gone wrong, let's take the worst case scenario
                var logMsg = $"Unable to run schema export script with connection string: '{connectionString}'. Exception: {ex}";
                Log.Error(logMsg);

                sqlToRun = null;
            }

            return sqlToRun;
        }

        /// <summary>
        /// Only copies the database file and never deletes it. Errors are logged as warnings and
        /// swallowed, so the migration continues without a backup and backupPath keeps its earlier
        /// value.
        /// </summary>
        public void BackupAndDropSourceDatabase(string connectionString)
        {
            try
            {
                // Create a datetime stamp in UTC
                var timestamp = DateTime.UtcNow.ToString("yyyyMMddZHHmmssfff");

                // Get the file path from the connection string
                var filePath = extractDatastorePath(connectionString);

                // Create a backup if needed
                if (File.Exists(filePath))
                {
                    // For example, "C:\data\store.db" becomes "C:\data\store.db-<timestamp>.bak"
                    // in the same folder. File.Copy does not overwrite, so a name collision lands
                    // in the catch.
                    var sb = new StringBuilder(filePath).Append("-").Append(timestamp).Append(".bak").ToString();
                    File.Copy(filePath, sb);
                    backupPath = new FileInfo(sb);
                }
            }
            catch (Exception ex)
            {
                var logMsg = $"There was a problem trying to backup the existing database. Exception: {ex}";
                Log.Warn(logMsg);
            }
        }

        /// <summary>
        /// Returns true when the file was deleted or was already absent, and false only when the
        /// delete throws.
        /// </summary>
        public bool DropDatabase(string connectionString)
        {
            var filePath = extractDatastorePath(connectionString);

            try
            {
                // Remove the old datastore
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                var logMsg = $"Unable to remove old datastore at location {filePath}. Exception: {ex}.";
                Log.Warn(logMsg);
            }

            return false;
        }

        public void UpdateVersionHistory(string connectionString, bool success, Exception exception = null)
        {
            if (Descriptor.Description == null)
            {
                Descriptor.Description = $"Migration from version {Descriptor.VersionFrom} to {Descriptor.VersionTo}.";
            }

            try
            {
                using (var conn = new SQLiteConnection(connectionString))
                using (var cmd = new SQLiteCommand("INSERT INTO versionhistory (id, name, author, description, migrationdate, versionfrom, versionto, backuppath, success, exception, lastupdate) " +
                                                   "VALUES (@id, @name, @author, @description, @migrationdate, @versionfrom, @versionto, @backuppath, @success, @exception, @lastupdate)",
                    conn))
                {
                    conn.Open();
                    cmd.Parameters.Add(new SQLiteParameter("@id", DbType.String) { Value = Guid.NewGuid().ToString() });
                    cmd.Parameters.Add(new SQLiteParameter("@name", DbType.String) { Value = Descriptor.Name });
                    cmd.Parameters.Add(new SQLiteParameter("@author", DbType.String) { Value = Descriptor.Author });
                    cmd.Parameters.Add(new SQLiteParameter("@description", DbType.String) { Value = Descriptor.Description });
                    // migrationdate is local time while lastupdate is UTC.
                    cmd.Parameters.Add(new SQLiteParameter("@migrationdate", DbType.DateTime) { Value = DateTime.Now });
                    cmd.Parameters.Add(new SQLiteParameter("@versionfrom", DbType.String) { Value = Descriptor.VersionFrom.ToString() });
                    cmd.Parameters.Add(new SQLiteParameter("@versionto", DbType.String) { Value = Descriptor.VersionTo.ToString() });
                    // Null when no backup copy has been made on this instance.
                    cmd.Parameters.Add(new SQLiteParameter("@backuppath", DbType.String) { Value = backupPath?.ToString() });
                    // The flag is stored as the text "True" or "False".
                    cmd.Parameters.Add(new SQLiteParameter("@success", DbType.String) { Value = success.ToString() });
                    cmd.Parameters.Add(new SQLiteParameter("@exception", DbType.String) { Value = exception?.ToString() });
                    cmd.Parameters.Add(new SQLiteParameter("@lastupdate", DbType.DateTime) { Value = DateTime.UtcNow });

                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw new DatastoreMigrationException(Descriptor.Description, ex);
            }
        }

        /// <summary>
        /// Takes the text between the first '=' and the next ';'. For example, "Data
        /// Source=C:\db.sqlite;Version=3;" gives "C:\db.sqlite". The data source must therefore be
        /// the first key.
        /// </summary>
        private string extractDatastorePath(string connectionString)
        {
            return connectionString.Split('=')[1].Split(';')[0];
        }

        /// <summary>
        /// Matches the class name, without namespace and without the part after its last
        /// underscore, against embedded resource names, ignoring case. For example, type
        /// "A.Steps.CreateSchema_V1" gives "CreateSchema", which matches resource
        /// "A.Sql.CreateSchema.sql".
        /// </summary>
        private string loadDdlByConvention()
        {
            var scriptName = GetType().FullName;
            var sqlContent = string.Empty;
            var pos = scriptName.LastIndexOf("_", StringComparison.InvariantCultureIgnoreCase);

            string[] resources = GetType().Assembly.GetManifestResourceNames();

            // The full type name must contain an underscore, since only the part before the last
            // one is kept.
            scriptName = scriptName.Substring(0, pos);
            pos = scriptName.LastIndexOf(".", StringComparison.InvariantCultureIgnoreCase);
            // When there is no dot, pos is -1, so the start is 0 and the length is the whole
            // string.
            scriptName = scriptName.Substring(pos == -1 ? 0 : pos + 1, scriptName.Length - pos - 1);

            // For each .sql resource, the ".sql" suffix is dropped and the segment after the
            // remaining last dot is compared.
            var files = resources.Where(name =>
            {
                if (!name.EndsWith(".sql"))
                    return false;

                pos = name.LastIndexOf(".", StringComparison.InvariantCultureIgnoreCase);
                var tmpName = name.Substring(0, pos);
                pos = tmpName.LastIndexOf(".", StringComparison.InvariantCultureIgnoreCase);
                tmpName = tmpName.Substring(pos == -1 ? 0 : pos + 1, tmpName.Length - pos - 1);
                return tmpName.Equals(scriptName, StringComparison.InvariantCultureIgnoreCase);
            }).ToList();


            // Exactly one resource must match; either exception is caught in RunSql and reported
            // as a failed step.
            if (files.Count > 1)
            {
                Log.Error($"Multiple migrations were found for {scriptName}!");
                throw new System.ServiceModel.Dispatcher.MultipleFilterMatchesException("Multiple migrations were found for " + scriptName + ", but only one is allowed!");
            }

            if (!files.Any())
            {
                Log.Error($"No migration was found for {scriptName}!");
                throw new NullReferenceException($"No migration was found for {scriptName}!");
            }

            using (var stream = GetType().Assembly.GetManifestResourceStream(files.First()))
            {
                // If the stream is null, the method returns the empty string and RunSql executes
                // an empty script.
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        sqlContent = reader.ReadToEnd();
                    }
                }
            }

            return sqlContent;
        }

        private string loadDdlFromFile(string ddlPath)
        {
            return File.ReadAllText(ddlPath);
        }
    }
}
