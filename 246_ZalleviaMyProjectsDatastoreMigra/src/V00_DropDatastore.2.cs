/*
 * Executes this migration by running the SQL at Descriptor.DdlPath through the inherited RunSql
 * method.
 */
namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
  public sealed class V00_DropDatastore : MigrationBase, IMigration
  {
    public bool Execute(string connectionString, bool backupNeeded = true)
    {
      return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
    }
  }
}
