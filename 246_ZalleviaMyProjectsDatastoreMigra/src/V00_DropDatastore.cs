/*
 * Runs a migration step by handing the connection string, Descriptor.DdlPath and the backup flag
 * to the inherited RunSql.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    public sealed class V00_DropDatastore : MigrationBase, IMigration
    {
        public bool Execute(string connectionString, bool backupNeeded = true)
        {
            // Returns RunSql's result unchanged; backupNeeded defaults to true.
            return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
        }
    }
}
