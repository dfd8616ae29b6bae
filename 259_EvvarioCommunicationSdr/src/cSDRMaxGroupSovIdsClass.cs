namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxGroupSovIds IDL definition 
    /// </summary>
    public class cSDRMaxGroupSovIdsClass {

        /// <summary>
        /// The 15-entry bound shared by the sovId and current-index lists in the group messages.
        /// </summary>
        public const int cSDRMaxGroupSovIds = 15;
    } // cSDRMaxGroupSovIdsClass

}
