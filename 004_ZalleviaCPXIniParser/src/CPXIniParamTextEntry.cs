using System;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// PARAMTXT Subblock class
    /// </summary>
    public class CPXIniParamTextEntry {
        /// <summary>
        /// Index is the inclusive upper bound of the value range this text covers. It is unsigned,
        /// so negative values cannot be stored.
        /// </summary>
        public CPXIniParamTextEntry(uint index, CPXIniText text) {
            Index = index;
            Text = text;
        }

        /// <summary>
        /// The limit of the lesser or equal range of this text
        /// </summary>
        public uint Index { get; set; }
        /// <summary>
        /// The text of the entry
        /// </summary>
        public CPXIniText Text { get; set; }

        /// <summary>
        /// Retrieves the first associated text in string form
        /// </summary>
        /// <returns>That string, please</returns>
        public override string ToString() {
            // This throws if Text is null. The constructor accepts null without a check.
            return Text.ToString();
        }
    }
}
