/*
 * Applies this step by passing the connection string, Descriptor.DdlPath and the backup flag
 * straight to RunSql.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
  public sealed class V00_to_V10_CreateSchema : MigrationBase, IMigration
  {
    public bool Execute(string connectionString, bool backupNeeded = true) 
    {
      return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
    }
  }
}
