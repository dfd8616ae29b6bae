/*
 * Attribute placed on a migration class that carries its name, enabled flag, source and target
 * versions, optional DDL script path, author and description. Versions arrive as int arrays, a
 * form that attribute arguments allow, and the constructor turns them into Version objects.
 * MigrationBase reads this attribute from its concrete type when it is constructed, and uses it
 * for ordering and for the version history row.
 */
using System;

namespace Zallevia.MyProjects.Datastore.Migration.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MigrationDescriptorAttribute : Attribute
    {
        public MigrationDescriptorAttribute(bool enabled, string name, int[] versionFrom, int[] versionTo , string ddlPath = null,
            string author = null, string description = null)
        {
            Author = author;
            Description = description;
            Enabled = enabled;
            Name = name;
            DdlPath = ddlPath;
            // Each array needs at least two elements, for major and minor; a missing third or
            // fourth element becomes 0 and any extra elements are ignored. For example, [1, 2]
            // gives 1.2.0.0.
            VersionFrom = new Version(versionFrom[0], versionFrom[1], versionFrom.Length > 2 ? versionFrom[2] : 0, versionFrom.Length > 3 ? versionFrom[3] : 0);
            VersionTo = new Version(versionTo[0], versionTo[1], versionTo.Length > 2 ? versionTo[2] : 0, versionTo.Length > 3 ? versionTo[3] : 0);
            // The default author is the account running the process when the attribute is read,
            // not whoever wrote the migration.
            if (Author == null)
            {
                Author = Environment.UserName;
            }
        }

        public string Description
        {
            get;
            set;
        }

        public string Author
        {
            get;
            set;
        }

        public Version VersionTo
        {
            get;
            set;
        }

        public Version VersionFrom
        {
            get;
            set;
        }

        public string DdlPath
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public bool Enabled
        {
            get;
            set;
        }
    }
}
