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
        // Names the drives logic (066) tags and reads the channels with: the three spectrum channels (real, imaginary, magnitude) and the time-domain channels of a test run
        Real = RealPart,
        Domain = RealPart,
        Imag = ImagPart,
        Phase = ImagPart,
        Magnitude = Abs,
        MagnitudeResponse = Abs,
        Target = PhaseResponse + 1,
        Actual = PhaseResponse + 2,
        Monitor = PhaseResponse + 3,
        ChannelTime = PhaseResponse + 4,
    }
}
