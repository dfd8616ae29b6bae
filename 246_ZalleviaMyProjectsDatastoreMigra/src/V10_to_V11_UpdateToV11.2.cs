/*
 * Runs the script named by Descriptor.DdlPath through RunSql, and Execute returns exactly whatever
 * RunSql returns.
 */
using Zallevia.MyProjects.Datastore.Migration;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
  public sealed class V10_to_V11_UpdateToV11 : MigrationBase, IMigration
  {
    public bool Execute(string connectionString, bool backupNeeded = true)
    {
      return RunSql(connectionString, Descriptor.DdlPath, backupNeeded);
    }
  }
}
