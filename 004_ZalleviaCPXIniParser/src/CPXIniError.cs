namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'SRules.ini' %ERROR blocks
    /// </summary>
    public class CPXIniError {
        /// <summary>
        /// The ID of the Error 
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Multi-Language humanly-readable Message of the Error
        /// </summary>
        public CPXIniText Messages { get; set; }
    }
}
