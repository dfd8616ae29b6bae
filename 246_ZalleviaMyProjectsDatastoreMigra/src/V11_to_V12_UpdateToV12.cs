/*
 * Performs a migration step by delegating to the inherited RunSql with the connection string,
 * Descriptor.DdlPath and backupNeeded.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    public sealed class V11_to_V12_UpdateToV12 : MigrationBase, IMigration
    {
        public bool Execute(string connectionString, bool backupNeeded = true)
        {
            // The boolean from RunSql becomes Execute's result.
            return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
        }
    }
}
