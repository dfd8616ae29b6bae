namespace Zallevia.ToolSuite.Managers
{
    /// <summary>
    /// Contract for moving a local project database into the new store format.
    /// </summary>
    public interface IDatabaseMigrationManager
    {
        /// <summary>
        /// Migrates the current database automatically to new datastore version
        /// </summary>
        /// <param name="backupDatabaseName">Custom database name specified by user</param>
        /// <returns>Returns whether migrating the database was successful</returns>
        bool MigrateToNewDatastore(string backupDatabaseName, string databasePath);
    }
}
