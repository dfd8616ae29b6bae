/*
 * Holds one parameter table's type, version, device length and collected object numbers; VersionId
 * gives its version line prefix, e.g. VERSIONPOSITIONSET:.
 */
using System.Collections.Generic;
using Zallevia.CmmpAs.BackupRestore.Enums;

namespace Zallevia.CmmpAs.BackupRestore.BackupRestore
{
    public class DataBaseSection
    {
        public DataBaseSectionTypes Type { get; set; }

        public long Version { get; set; }
        
        public List<long> Parameters { get; set; }

        public long RawLength { get; set; }

        public int Length { get { return Parameters.Count; } }

        public string VersionId => $"VERSION{Type.ToString().ToUpper()}:";

    
        public DataBaseSection(DataBaseSectionTypes type)
        {
            Type = type;
            Parameters = new List<long>();
        }
    }
}
