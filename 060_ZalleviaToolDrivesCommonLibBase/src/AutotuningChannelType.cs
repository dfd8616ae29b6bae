using System;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// Channeltype Enum
    /// </summary>
    public enum AutotuningChannelType
    {
        /// <summary>
        /// Real Part
        /// </summary>
        RealPart = 0,
        /// <summary>
        /// Imag Part
        /// </summary>
        ImagPart = 1,
        /// <summary>
        /// ABS
        /// </summary>
        Abs = 2,
        /// <summary>
        /// Frequencies
        /// </summary>
        Frequencies = 3,
        /// <summary>
        /// Freqeuncy Response
        /// </summary>
        FrequencyResponse = 4,
        /// <summary>
        /// Phase Response
        /// </summary>
        PhaseResponse = 5,
    }
}
