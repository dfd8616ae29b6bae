/*
 * Runs a migration step by passing the connection string, Descriptor.DdlPath and backupNeeded to
 * the inherited RunSql method.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    public sealed class V00_to_V10_CreateSchema : MigrationBase, IMigration
    {
        public bool Execute(string connectionString, bool backupNeeded = true)
        {
            // RunSql's boolean result is returned as is.
            return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
        }
    }
}
