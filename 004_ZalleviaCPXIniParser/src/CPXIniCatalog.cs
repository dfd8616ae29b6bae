/*
 * Data holder for a catalog: two integer counts and a list of class entries.
 */
using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Katalog.ini'
    /// </summary>
    public class CPXIniCatalog {
        /// <summary>
        /// Set independently; nothing here keeps it equal to Classes.Count.
        /// </summary>
        public int ClassCount { get; set; }
        public int ModuleCount { get; set; }
        public List<CPXIniClass> Classes { get; set; }
    }
}
