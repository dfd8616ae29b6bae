namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSovIdsListGrpRet IDL definition 
    /// </summary>
    public class cSDRMaxSovIdsListGrpRetClass {

        /// <summary>
        /// Limit of 13, defined here alongside the other shared bounds.
        /// </summary>
        public const int cSDRMaxSovIdsListGrpRet = 13;
    } // cSDRMaxSovIdsListGrpRetClass

}
