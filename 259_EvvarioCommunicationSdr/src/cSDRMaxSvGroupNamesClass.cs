namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvGroupNames IDL definition 
    /// </summary>
    public class cSDRMaxSvGroupNamesClass {

        /// <summary>
        /// At most 30 names in SDRSvGroupNamesRet_1.
        /// </summary>
        public const int cSDRMaxSvGroupNames = 30;
    } // cSDRMaxSvGroupNamesClass

}
