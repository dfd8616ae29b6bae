using System;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Module.ini' %AACHANNEL blocks
    /// </summary>
    /// <remarks>Used for devices that have multiple pluggable interface modules</remarks>
    public class CPXIniModuleChannelAddress {
        /// <summary>
        /// This holds the raw number from the file. Values 0..63 address outputs and higher values
        /// address inputs.
        /// </summary>
        int number;
        /// <summary>
        /// The raw number is stored unchanged. Number and Type decode it each time they are read.
        /// </summary>
        public CPXIniModuleChannelAddress(int number, int channelsection) {
            this.number = number;
            ChannelSection = channelsection;
        }

        /// <summary>
        /// Gets the number of the addressed CPI Module
        /// </summary>
        public int Number { get { return number > 63 ? number - 128 : number; } }
        /// <summary>
        /// Gets the channel section for the additional information block
        /// </summary>
        public int ChannelSection { get; set; }
        /// <summary>
        /// Gets the type of the CPI module
        /// </summary>
        public CPXIniModuleChannelType Type { get { return number <= 63 ? CPXIniModuleChannelType.Output : CPXIniModuleChannelType.Input; } }
    }
}
