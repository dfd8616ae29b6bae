namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvPlausesRet IDL definition 
    /// </summary>
    public class cSDRMaxSvPlausesRetClass {

        /// <summary>
        /// Upper bound on entries in an SDRSvPlausesRet_1 list; both Write and Read check against
        /// it.
        /// </summary>
        public const int cSDRMaxSvPlausesRet = 500;
    } // cSDRMaxSvPlausesRetClass

}
