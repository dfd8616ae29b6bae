/*
 * Settings that MigrationRunner reads from migrator.config.json: a connection string and the
 * folder holding migration assemblies, stored under the keys connectionString and
 * migrationsFolder.
 */
using Newtonsoft.Json;

namespace Zallevia.MyProjects.Datastore.Migration.Configuration
{
    [JsonObject(Title = "datastoreConfiguration")]
    public class DatastoreConfiguration
    {
        /// <summary>
        /// Json.NET uses this constructor, so a key absent from the JSON leaves an empty string
        /// rather than null.
        /// </summary>
        public DatastoreConfiguration()
        {
            ConnectionString = string.Empty;
            MigrationsFolder = string.Empty;
        }

        public DatastoreConfiguration(string connectionString, string migrationsFolder)
        {
            ConnectionString = connectionString;
            MigrationsFolder = migrationsFolder;
        }

        [JsonProperty(PropertyName = "connectionString")]
        public string ConnectionString
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "migrationsFolder")]
        public string MigrationsFolder
        {
            get;
            set;
        }
    }
}
