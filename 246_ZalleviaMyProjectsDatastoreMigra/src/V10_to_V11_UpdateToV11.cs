/*
 * Executes a migration step by forwarding the connection string, Descriptor.DdlPath and the backup
 * flag to the inherited RunSql.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    public sealed class V10_to_V11_UpdateToV11 : MigrationBase, IMigration
    {
        public bool Execute(string connectionString, bool backupNeeded = true)
        {
            // Callers get RunSql's result unchanged; omitting backupNeeded passes true.
            return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
        }
    }
}
