namespace Zallevia.CPX.CI {
    /// <summary>
    /// Description of a modules
    /// </summary>
    public struct CIModuleInfo {
        /// <summary>
        /// Position of module
        /// </summary>
        public int Position;
        /// <summary>
        /// Module code
        /// </summary>
        public int Code;
        /// <summary>
        /// Module subcode
        /// </summary>
        public int Subcode;
        /// <summary>
        /// Short description
        /// </summary>
        public string ShortText;
        /// <summary>
        /// Long description
        /// </summary>
        public string LongText;
    }
}
