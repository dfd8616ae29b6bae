namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvIdBasicNodeValues IDL definition 
    /// </summary>
    public class cSDRMaxSvIdBasicNodeValuesClass {

        /// <summary>
        /// At most 13 id/value pairs per SDRSvIdBasicNodeValues_1 message.
        /// </summary>
        public const int cSDRMaxSvIdBasicNodeValues = 13;
    } // cSDRMaxSvIdBasicNodeValuesClass

}
