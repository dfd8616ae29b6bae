namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'SRules.ini' %CLASS blocks
    /// </summary>
    public class CPXIniClass {
        /// <summary>
        /// The name of the Class
        /// </summary>
        public CPXIniText Name { get; set; }
        /// <summary>
        /// The ID of the class
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The catalog-number of the starting module
        /// </summary>
        public int Start { get; set; }
        /// <summary>
        /// The catalog-number of the stoping module
        /// </summary>
        public int Stop { get; set; }
    }
}
