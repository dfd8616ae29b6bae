using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using log4net;
using log4net.Config;
using Zallevia.MyProjects.Datastore.Migration.Migrations.Attributes;
using Zallevia.MyProjects.Datastore.Session;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations {
    /// <summary>
    /// Base for migration steps. Metadata comes from the MigrationDescriptorAttribute on the
    /// concrete type, so every subclass must carry one or the constructor fails dereferencing a
    /// null descriptor.
    /// </summary>
    public abstract class MigrationBase {
        private static readonly ILog Log = LogManager.GetLogger("MigrationBase");

        /// <summary>
        /// Shared with subclasses, which pass its DdlPath to RunSql; UpdateVersionHistory may fill
        /// in its Description.
        /// </summary>
        protected MigrationDescriptorAttribute Descriptor;

        /// <summary>
        /// Set only when a backup copy was made; stays null otherwise, and then the history row
        /// records a null backup path.
        /// </summary>
        private FileInfo backupPath;

        /// <summary>
        ///     Constructor.
        /// </summary>
        protected MigrationBase() {
            // load migration descriptor (metadata) from attribute.
            Descriptor = (MigrationDescriptorAttribute) Attribute.GetCustomAttribute(GetType(), typeof(MigrationDescriptorAttribute));

            // configure log
            XmlConfigurator.ConfigureAndWatch(new FileInfo("toolsuite.log4net"));

            // Copied from the descriptor once; later changes to these properties do not alter what
            // UpdateVersionHistory writes, which reads the descriptor directly.
            Name = Descriptor.Name;
            Enabled = Descriptor.Enabled;
            VersionFrom = Descriptor.VersionFrom;
            VersionTo = Descriptor.VersionTo;

            if (Log.IsInfoEnabled) Log.Info($"Migration step '{Name}' is being initialised...");
        }

        /// <summary>
        ///     Migration name or title short description.
        /// </summary>
        public string Name {
            get; set;
        }

        /// <summary>
        ///     If the current migration is enabled or disabled.
        /// </summary>
        public bool Enabled {
            get; set;
        }

        /// <summary>
        ///     Stores what's the version of this migration step's target datastore.
        /// </summary>
        public Version VersionTo {
            get; set;
        }

        /// <summary>
        ///     Stores what's the version of this migration step's source datastore.
        /// </summary>
        public Version VersionFrom {
            get; set;
        }

        /// <summary>
        ///     Compares this step's metadata with another. This is used for step ordering when a given datastore is not updated.
        /// </summary>
        /// <param name="other">Another migration step to be compared to.</param>
        /// <returns>Returns 0 if the versions are the same and any negative value if they mismatch or when the argument is invalid.</returns>
        public int CompareTo(IMigration other) {
            // Orders by target version only. For example a step to 1.0 compared with one to 2.0
            // gives a negative value, and equal targets give 0. Anything not derived from
            // MigrationBase also gives -1, so it sorts as smaller.
            if (other is MigrationBase target) return Descriptor.VersionTo.CompareTo(target.Descriptor.VersionTo);
            return -1;
        }

        /// <summary>
        ///     Runs the SQL file defined on the conventions.
        /// </summary>
        /// <param name="connectionString">Target datastore connection string.</param>
        /// <param name="ddlPath">Allows the user to specify a custom DDL path. Default value is only the migration step's name.</param>
        /// <returns>Returns TRUE if the DDL was successfully executed, FALSE otherwise.</returns>
        public bool RunSql(string connectionString, string ddlPath = null) {
            // Kept outside the try so the error log can include whatever script was loaded before
            // the failure.
            string ddl = null;
            bool success = false;
            Exception exceptionThrown = null;

            // Any failure below is caught and logged, so the history row is still written with
            // success false and the exception.
            try {
                // backup source database
                BackupAndDropSourceDatabase(connectionString);

                // load DDL from convention if explicit path isn't informed.
                if (ddlPath != null) {
                    // An explicit path that does not exist fails the step rather than falling back
                    // to the convention script.
                    if (!File.Exists(ddlPath)) throw new FileNotFoundException($"Unable to locate the requested DDL script at '{ddlPath}'. Aborting!");
                    ddl = loadDdlFromFile(ddlPath);
                } else ddl = loadDdlByConvention();

                if (Log.IsInfoEnabled) Log.Info($"Migration step '{Name}' is being executed...");

                // try the update.
                int result;
                // The whole script runs as one command inside one transaction, so it is committed
                // together; an exception before Commit leaves it uncommitted when the transaction
                // is disposed.
                using (var conn = new SQLiteConnection(connectionString)) {
                    conn.Open();

                    using (var trans = conn.BeginTransaction()) {
                        using (var cmd = conn.CreateCommand()) {
                            cmd.CommandText = ddl;
                            // For a multi-statement script this count comes from the provider and
                            // is only logged, never checked.
                            result = cmd.ExecuteNonQuery();
                        }

                        trans.Commit();
                    }

                    conn.Close();
                }

                // Reached only if loading and committing the script both succeeded.
                success = true;

                if (Log.IsInfoEnabled) Log.Info($"Migration step '{Name}' ran with {result} affected rows.");
            }
            catch (Exception ex) {
                exceptionThrown = ex;

                string message = $"Unable to run SQL script with connection string: '{connectionString}' and SQL script: '{ddl}'. Exception: {ex}";
                Debug.WriteLine(message);
                Log.Error(message);
            }

            // update version history table
            UpdateVersionHistory(connectionString, success, exceptionThrown);

            // update internal control
            VersionTo = Descriptor.VersionTo;

            if (Log.IsInfoEnabled) Log.Info($"Migration step '{Name}' completed with success status = {success}.");

            return success;
        }

        /// <summary>
        ///     Exports database schema to a temporary SQL file.
        /// </summary>
        /// <param name="connectionString">Source datastore's connection string.</param>
        /// <returns>The path of the exported SQL script, or null if the export failed.</returns>
        public string ExportSourceDatabase(string connectionString, bool exportSchema, bool exportData) {
            // A random name in the temp folder, given a .sql extension, so repeated exports do not
            // overwrite each other.
            var fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            fileName = Path.ChangeExtension(fileName, ".sql");

            try {
                // The exportSchema and exportData arguments are not passed on; the flags here are
                // fixed.
                SessionManager.ExportSchema(connectionString, fileName, false, true);
            } catch (Exception ex) {
                string message = $"Unable to run schema export script with connection string: '{connectionString}'. Exception: {ex}";
                Debug.WriteLine(message);
                Log.Error(message);

                fileName = null; // force empty result if there was an error.
            }

            return fileName;
        }

        /// <summary>
        ///     Makes a timestamped copy of the datastore.
        /// </summary>
        /// <param name="connectionString">Source datastore's connection string.</param>
        public void BackupAndDropSourceDatabase(string connectionString) {
            try {
                // Example: 14:05:09.123 UTC on a given day gives yyyyMMdd followed by Z140509123.
                // Millisecond precision keeps backups from repeated steps distinct.
                string timestamp = DateTime.UtcNow.ToString("yyyyMMddZHHmmssfff");
                string datastorePath = extractDatastorePath(connectionString);

                // When the file is absent, as for a new datastore, no backup is made and
                // backupPath keeps its earlier value.
                if (File.Exists(datastorePath)) {
                    // The backup sits beside the datastore, e.g. data.db becomes
                    // data.db-<timestamp>.bak.
                    string backupFile = new StringBuilder(datastorePath).Append("-").Append(timestamp).Append(".bak").ToString();
                    File.Copy(datastorePath, backupFile);
                    backupPath = new FileInfo(backupFile);
                }
            } catch (Exception ex) {
                string message = $"There was a problem trying to backup the existing database. Exception: {ex}";
                Debug.WriteLine(message);
                Log.Warn(message);
            }
        }

        /// <summary>
        ///     Completely deletes the source database.
        /// </summary>
        /// <param name="connectionString">The datastore's ('source') connection string.</param>
        /// <returns>TRUE if the datastore is gone, FALSE if it could not be removed.</returns>
        public bool DropDatabase(string connectionString) {
            // Runs outside the try, so a malformed connection string throws to the caller instead
            // of returning false.
            string datastorePath = extractDatastorePath(connectionString);

            try {
                // A missing file counts as success, since the datastore is already gone.
                if (File.Exists(datastorePath)) File.Delete(datastorePath);
                return true;
            } catch (Exception ex) {
                string message = $"Unable to remove old datastore at location {datastorePath}. Exception: {ex}.";
                Debug.WriteLine(message);
                Log.Warn(message);
            }

            return false;
        }

        /// <summary>
        ///     Updates the versionhistory table within the running datastore.
        /// </summary>
        /// <param name="connectionString">The WIP datastore connection string.</param>
        /// <param name="success">If the DDL change was performed successfully.</param>
        /// <param name="exception">The exception resulting from a MigrationStep fault.</param>
        public void UpdateVersionHistory(string connectionString, bool success, Exception exception = null) {
            // Fills the missing description on the shared descriptor, so it persists for later
            // calls and is used as the exception message below.
            if (Descriptor.Description == null) Descriptor.Description = $"Migration from version {Descriptor.VersionFrom} to {Descriptor.VersionTo}.";

            // update history table
            try {
                using (var conn = new SQLiteConnection(connectionString)) {
                    string query = "INSERT INTO versionhistory (id, name, author, description, migrationdate, versionfrom, versionto, backuppath, success, exception, lastupdate) VALUES (@id, @name, @author, @description, @migrationdate, @versionfrom, @versionto, @backuppath, @success, @exception, @lastupdate)";

                    using (var cmd = new SQLiteCommand(query, conn)) {
                        conn.Open();
                        cmd.Parameters.Add(new SQLiteParameter("@id", System.Data.DbType.String) {
                            Value = Guid.NewGuid().ToString()
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@name", System.Data.DbType.String) {
                            Value = Descriptor.Name
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@author", System.Data.DbType.String) {
                            Value = Descriptor.Author
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@description", System.Data.DbType.String) {
                            Value = Descriptor.Description
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@migrationdate", System.Data.DbType.DateTime) {
                            Value = DateTime.Now
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@versionfrom", System.Data.DbType.String) {
                            Value = Descriptor.VersionFrom.ToString()
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@versionto", System.Data.DbType.String) {
                            Value = Descriptor.VersionTo.ToString()
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@backuppath", System.Data.DbType.String) {
                            Value = backupPath?.ToString()
                        });
                        // Stored as the text "True" or "False", not as a number.
                        cmd.Parameters.Add(new SQLiteParameter("@success", System.Data.DbType.String) {
                            Value = success.ToString()
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@exception", System.Data.DbType.String) {
                            Value = exception?.ToString()
                        });
                        cmd.Parameters.Add(new SQLiteParameter("@lastupdate", System.Data.DbType.DateTime) {
                            Value = DateTime.UtcNow
                        });

                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            } catch (Exception ex) {
                // Unlike the migration itself, a failed history write is rethrown to the caller.
                throw new DatastoreMigrationException(Descriptor.Description, ex);
            }
        }

        /// <summary>
        ///     Derives a filepath based on a SQLite connection string specified in a well-defined ('configuration') manner.
        /// </summary>
        /// <param name="connectionString">The connection string to a SQLite datastore.</param>
        /// <returns>The filepath of the requested datastore.</returns>
        private string extractDatastorePath(string connectionString) {
            // Assumes the path is the first value after the first '='. For "Data
            // Source=C:\db\app.db;Version=3" this yields "C:\db\app.db". A string with no '='
            // throws IndexOutOfRangeException, and a path containing '=' is cut short.
            var definition = connectionString.Split('=');
            string alias = definition[1];
            definition = alias.Split(';');
            string datastorePath = definition[0];

            return datastorePath;
        }

        /// <summary>
        ///     Loads SQL to be run against a datastore.
        /// </summary>
        /// <returns>The raw SQL to be executed..</returns>
        private string loadDdlByConvention() {
            string ddlPath = GetType().FullName;
            string ddl = string.Empty;

            /* Attention:
             *
             *      The embedded DDL resource is named after the migration step's
             *      type name with anything after the last '_' trimmed, so several
             *      steps can share the script of the same schema version.
             */

            int lastUnderscoreIndex = ddlPath.LastIndexOf("_", StringComparison.InvariantCultureIgnoreCase);
            // A type name with no '_' gives -1 here and Substring throws. For example, a type
            // named ...V01_to_V02_AddIndex looks up the resource ...V01_to_V02.sql.
            ddlPath = ddlPath.Substring(0, lastUnderscoreIndex);
            ddlPath += ".sql";

            using (Stream stream = GetType().Assembly.GetManifestResourceStream(ddlPath)) {
                // A missing resource is an error, so the step fails rather than running an empty script.
                if (stream == null) throw new FileNotFoundException($"Unable to locate the embedded DDL script '{ddlPath}'. Aborting!");
                if (stream != null)
                    using (StreamReader reader = new StreamReader(stream)) {
                        ddl = reader.ReadToEnd();
                    }
            }

            return ddl;
        }

        /// <summary>
        ///     Loads SQL to be run against a datastore.
        /// </summary>
        /// <param name="ddlPath">The path to the SQL file.</param>
        private string loadDdlFromFile(string ddlPath) => File.ReadAllText(ddlPath);
    }
}
