namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxLimits IDL definition 
    /// </summary>
    public class cSDRMaxLimitsClass {

        /// <summary>
        /// Bound shared by lowerLimit and upperLimit in both SDRSvBasicPlausValues_1 and
        /// SDRSvOversizePlausValues_1.
        /// </summary>
        public const int cSDRMaxLimits = 42;
    } // cSDRMaxLimitsClass

}
