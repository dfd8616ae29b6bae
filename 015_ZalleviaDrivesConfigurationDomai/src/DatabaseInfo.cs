/*
 * Carries descriptive data about a loaded catalog database: schema, catalog and export versions,
 * their change and export dates, and a flag that marks a test database.
 */
using Zallevia.Drives.Configuration.Contract;
using System;

namespace Zallevia.Drives.Configuration.Domain
{
    public class DatabaseInfo : IDatabaseInfo
    {
        public DateTime AllocationChangedDate { get; set; }
        public Version SchemaVersion { get; set; }
        public DateTime CacosChangedDate { get; set; }
        public Version CacosVersion { get; set; }
        public Version Version { get; set; }
        public DateTime ExportedDate { get; set; }
        public bool TestDatabase { get; set; }
    }
}
