namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRSvMaxChangedGrpVars IDL definition 
    /// </summary>
    public class cSDRSvMaxChangedGrpVarsClass {

        /// <summary>
        /// Bound of 63 for both lists in SDRSvGetChgGrpVarRet_1.
        /// </summary>
        public const int cSDRSvMaxChangedGrpVars = 63;
    } // cSDRSvMaxChangedGrpVarsClass

}
