/*
 * Declares class-level metadata for migration steps: an enabled flag, a name, source and target
 * versions, an optional DDL script path, an author and a description. The constructor turns
 * two-element integer arrays into major.minor versions, and it uses the current OS user name when
 * no author is given.
 */
using System;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations.Attributes {
    /// <summary>
    ///     This class defines transparent annotations for MigrationStep's metadata.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MigrationDescriptorAttribute : Attribute {
        public MigrationDescriptorAttribute(bool enabled, string name, int[] versionFrom, int[] versionTo, string ddlPath = null, string author = null, string description = null) {
            // set
            Author = author;
            Description = description;
            Enabled = enabled;
            Name = name;
            DdlPath = ddlPath;
            // Only the first two elements are read, so {1, 0} becomes version 1.0, and an array
            // shorter than two throws.
            VersionFrom = new Version(versionFrom[0], versionFrom[1]);
            VersionTo = new Version(versionTo[0], versionTo[1]);

            if (Author == null) Author = Environment.UserName;
        }

        public string Description {
            get; set;
        }

        public string Author {
            get; set;
        }

        public Version VersionTo {
            get; set;
        }

        public Version VersionFrom {
            get; set;
        }

        public string DdlPath {
            get; set;
        }

        public string Name {
            get; set;
        }

        public bool Enabled {
            get; set;
        }
    }
}
