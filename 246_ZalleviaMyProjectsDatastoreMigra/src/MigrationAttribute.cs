using System;
using System.IO;
using System.Linq;
using Zallevia.MyProjects.Datastore.Migration.Attributes;

namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    // The migration steps carry [Migration(nameof(step), Descriptor...)]; MigrationBase reads
    // the step's MigrationDescriptorAttribute.

    /// <summary>
    /// Describes a migration step by its type name and its DDL script (<see cref="Descriptor"/>):
    /// the step's name is the part of the type name after its last '_' (V00_to_V10_CreateSchema is
    /// "CreateSchema", the name the runner is asked for), the versions come from the script's
    /// folders (Scripts/11/12/... migrates from 1.1 to 1.2) and the script path is taken beside
    /// this assembly. A step without a target version (the drop) is not part of the version chain:
    /// it is disabled and runs only when asked for by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MigrationAttribute : MigrationDescriptorAttribute
    {
        public MigrationAttribute(string typeName, string ddlPath)
            : base(TargetVersion(ddlPath).Length > 0,
                   typeName.Substring(typeName.LastIndexOf('_') + 1),
                   SourceVersion(ddlPath),
                   TargetVersion(ddlPath).Length > 0 ? TargetVersion(ddlPath) : SourceVersion(ddlPath),
                   Path.Combine(Path.GetDirectoryName(typeof(MigrationAttribute).Assembly.Location) ?? string.Empty, ddlPath))
        {
        }

        private static int[] SourceVersion(string ddlPath)
        {
            return ToVersion(ddlPath.Split('/')[1]);
        }

        private static int[] TargetVersion(string ddlPath)
        {
            var parts = ddlPath.Split('/');
            return parts.Length > 3 ? ToVersion(parts[2]) : new int[0];
        }

        private static int[] ToVersion(string digits)
        {
            return digits.Select(c => c - '0').ToArray();
        }
    }
}
