/*
 * Holds the ULoad oscilloscope graph settings: undervoltage and killswitch levels, each with a
 * debounce value, and a double scaling factor.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    /// <summary>
    /// ULoadOscilloscopefeatures
    /// </summary>
    internal class ULoadOscilloscopeGraph
    {
        #region Constructors and Destructors

        /// <summary>
        /// The arguments are in alphabetical order: killswitchDebounce, killswitchLevel,
        /// scalingFactor, undervoltageDebounce, then undervoltageLevel. The two killswitch ints sit
        /// side by side, and so do the two undervoltage ints, so swapping either pair compiles
        /// without error.
        /// </summary>
        public ULoadOscilloscopeGraph(int killswitchDebounce, int killswitchLevel, double scalingFactor,
            int undervoltageDebounce, int undervoltageLevel)
        {
            UndervoltageLevel = undervoltageLevel;
            KillswitchLevel = killswitchLevel;
            ScalingFactor = scalingFactor;
            UndervoltageDebounce = undervoltageDebounce;
            KillswitchDebounce = killswitchDebounce;
        }

        #endregion

        #region Public Properties

        public int UndervoltageLevel { get; }
        public int KillswitchLevel { get; }
        public double ScalingFactor { get; }
        public int UndervoltageDebounce { get; }
        public int KillswitchDebounce { get; }

        #endregion
    }
}
