namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvUnitName IDL definition 
    /// </summary>
    public class cSDRMaxSvUnitNameClass {

        /// <summary>
        /// Length limit for unitName.
        /// </summary>
        public const int cSDRMaxSvUnitName = 32;
    } // cSDRMaxSvUnitNameClass

}
