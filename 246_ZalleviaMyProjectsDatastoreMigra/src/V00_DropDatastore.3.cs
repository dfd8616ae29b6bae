using Zallevia.MyProjects.Datastore.Migration.Migrations.Attributes;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations {
    /// <inheritdoc />
    /// <summary>
    ///     This migration step deletes old datastore files.
    /// </summary>
    [MigrationDescriptor(false, "DropDatastore", new[] {0, 0}, new[] {0, 0}, author: "Zallevia", description: "Removes old datastores from the data directory.")]
    public sealed class V00_DropDatastore : MigrationBase, IMigration {
        /// <inheritdoc />
        /// <summary>
        ///     Executes the migration step.
        /// </summary>
        /// <param name="connectionString">The datastore's ('target') connection string.</param>
        /// <returns>TRUE if the migration step is successful, FALSE otherwise.</returns>
        public bool Execute(string connectionString) {
            // Despite the step's name this runs a SQL script like any other step, after backing up
            // the datastore; it does not call DropDatabase.
            return RunSql(connectionString, Descriptor.DdlPath);
        }
    }
}
