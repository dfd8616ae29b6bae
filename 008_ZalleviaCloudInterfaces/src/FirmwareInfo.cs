/*
 * Firmware entry with product ids, per-language texts, version, size, checksum, hash and URL.
 * Dependencies holds further FirmwareInfo records, which can nest into a tree.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class FirmwareInfo
    {
        /// <summary>
        /// Dependencies and Localizations start as empty lists, but ProductIds is left null.
        /// </summary>
        public FirmwareInfo()
        {
            Dependencies = new List<FirmwareInfo>();
            Localizations = new List<Localization>();
        }

        public Guid DocumentId { get; set; }

        public IList<Guid> ProductIds { get; set; }

        public string Name { get; set; }

        public IList<Localization> Localizations { get; set; }

        public string Version { get; set; }

        public Int64 Size { get; set; }

        public string CheckSum { get; set; }

        public DateTime DateTime { get; set; }

        public string Url { get; set; }

        public string Hash { get; set; }

        public IList<FirmwareInfo> Dependencies { get; set; }

        public DateTime Created { get; set; }
    }
}
