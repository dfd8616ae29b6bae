/*
 * Declares the enabled step that migrates a datastore from version 0.0 to 1.0.
 */
using Zallevia.MyProjects.Datastore.Migration.Migrations.Attributes;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations {
    [MigrationDescriptor(true, "CreateSchema", new int[] {0, 0}, new int[] {1, 0}, author: "Zallevia", description: "Creates the initial datastore schema.")]
    public sealed class V00_to_V10_CreateSchema : MigrationBase, IMigration {
        public bool Execute(string connectionString) {
            // No DdlPath is set, so the embedded script is named after this type, cut at its last
            // underscore.
            return RunSql(connectionString, Descriptor.DdlPath);
        }
    }
}
