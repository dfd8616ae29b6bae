namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Module.ini' %CHANNEL blocks
    /// </summary>
    /// <remarks>Used by modules for their channels, are usually multi selectable</remarks>
    public class CPXIniModuleChannel {
        /// <summary>
        /// Creates a new Instance of ModuleChannel
        /// </summary>
        /// <param name="description">Description (usually Multi-Language list of text on off for discrete DIs/DOs)</param>
        /// <param name="inputcount">Number of Digital Inputs</param>
        /// <param name="inputwidth">Width of the Analog Inputs</param>
        /// <param name="outputcount">Number of Digital Outputs</param>
        /// <param name="outputwidth">Width of the Analog Outputs</param>
        public CPXIniModuleChannel(CPXIniText description, int inputcount, int inputwidth, int outputcount, int outputwidth) {
            Description = description;
            InputCount = inputcount;
            InputWidth = inputwidth;
            OutputCount = outputcount;
            OutputWidth = outputwidth;
        }

        /// <summary>
        /// Accesses the description of the Channel
        /// </summary>
        public CPXIniText Description { get; set; }

        /// <summary>
        /// Digital Input Count on this Node (0 - 4)
        /// </summary>
        public int InputCount { get; set; }

        /// <summary>
        /// Analog Input Width on this Node (0 - N)
        /// </summary>
        public int InputWidth { get; set; }

        /// <summary>
        /// Digital Outputs on this Node
        /// </summary>
        public int OutputCount { get; set; }

        /// <summary>
        /// Analog Output Width on this Node (0 - N)
        /// </summary>
        public int OutputWidth { get; set; }

        /// <summary>
        /// Retrieves the first associated text in string form
        /// </summary>
        /// <returns>That string, please</returns>
        public override string ToString() {
            // This throws if Description is null. The constructor does not check it.
            return Description.ToString();
        }
    }
}
