/*
 * Contract for database metadata: schema, data and CACOS versions, their change and export dates,
 * and a test-database flag.
 */
using System;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IDatabaseInfo
    {
        DateTime AllocationChangedDate { get; set; }

        Version SchemaVersion { get; set; }

        DateTime CacosChangedDate { get; set; }

        Version CacosVersion { get; set; }

        Version Version { get; set; }

        DateTime ExportedDate { get; set; }

        bool TestDatabase { get; set; }
    }
}
