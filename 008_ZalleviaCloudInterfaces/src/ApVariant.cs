/*
 * Describes one variant with vendor, module, category, schema revision, release date, file name,
 * order code, part number and storage path, all as settable properties with no logic.
 * IsDefaultVariant is a plain flag, and nothing in this class keeps it unique among several
 * variants.
 */
using System;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    public class ApVariant
    {
        public string Language { get; set; }
        public string Description { get; set; }
        
        public string Version { get; set; }

        public long Id { get; set; }

        public long VendorId { get; set; }

        public string VendorName { get; set; }

        public long ModuleCode { get; set; }

        public string ModuleName { get; set; }

        public long Category { get; set; }

        public string CategoryName { get; set; }
        public long ApddSchemaRevision { get; set; }

        public DateTime ReleaseDate { get; set; }

        public string FileName { get; set; }

        public string OrderCode { get; set; }

        public string PartNumber { get; set; }

        public string BlobPath { get; set; }

        public bool IsDefaultVariant { get; set; }
    }
}
