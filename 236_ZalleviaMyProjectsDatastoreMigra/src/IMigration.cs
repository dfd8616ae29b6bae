/*
 * Contract for one migration step, ordered by comparison; Execute applies it and reports success.
 */
using System;

namespace Zallevia.MyProjects.Datastore.Migration
{
    public interface IMigration : IComparable<IMigration>
    {
        string Name { get; set; }
        bool Enabled { get; set; }

        Version VersionTo { get; set; }
        Version VersionFrom { get; set; }

        bool Execute(string connectionString, bool backupNeeded);
    }
}
