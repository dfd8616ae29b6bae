namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxGroupSovIndices IDL definition 
    /// </summary>
    public class cSDRMaxGroupSovIndicesClass {

        /// <summary>
        /// Bound of 339 for index lists, which is larger than the 15-entry sovId bound.
        /// </summary>
        public const int cSDRMaxGroupSovIndices = 339;
    } // cSDRMaxGroupSovIndicesClass

}
