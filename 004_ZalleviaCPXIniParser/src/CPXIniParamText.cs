using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Parameter.ini' %PARAMTXT blocks
    /// </summary>
    public class CPXIniParamText {
        /// <summary>
        /// The Id of the block
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// A paramater select list (or not link)
        /// </summary>
        public List<CPXIniParamTextEntry> Items { get; set; }
    }
}
