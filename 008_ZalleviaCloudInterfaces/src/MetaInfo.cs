/*
 * File metadata record with language and version strings, a 64-bit Id, file date, name and hash,
 * and no behaviour.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public class MetaInfo
    {
        public string Language { get; set; }

        public string Version { get; set; }

        public Int64 Id { get; set; }

        public DateTime FileDate { get; set; }

        public string FileName { get; set; }
        
        public string FileHash { get; set; }
    }
}
