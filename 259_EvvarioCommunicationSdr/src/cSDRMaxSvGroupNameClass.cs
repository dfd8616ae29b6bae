namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvGroupName IDL definition 
    /// </summary>
    public class cSDRMaxSvGroupNameClass {

        /// <summary>
        /// Length bound for a single group name, used wherever a group name is serialized.
        /// </summary>
        public const int cSDRMaxSvGroupName = 32;
    } // cSDRMaxSvGroupNameClass

}
