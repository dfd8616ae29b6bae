using System;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IDatabaseInfo
    {
        /// <summary>
        /// Gets or sets the Allocation change date.
        /// </summary>
        DateTime AllocationChangedDate { get; set; }

        /// <summary>
        /// Gets or sets the current database schema version.
        /// </summary>
        Version SchemaVersion { get; set; }

        /// <summary>
        /// Gets or sets the Cacos change date.
        /// </summary>
        DateTime CacosChangedDate { get; set; }

        /// <summary>
        /// Gets or sets the current cacos version.
        /// </summary>
        Version CacosVersion { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// The version of the current Database.
        /// </summary>
        Version Version { get; set; }

        /// <summary>
        /// Gets or sets the date when this database was exported.
        /// </summary>
        DateTime ExportedDate { get; set; }

        /// <summary>
        /// Gets or sets the TestDatabase.
        /// </summary>
        bool TestDatabase { get; set; }
    }
}
