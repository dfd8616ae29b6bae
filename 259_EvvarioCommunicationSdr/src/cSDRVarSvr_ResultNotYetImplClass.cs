/*
 * Holds the integer result code value -99 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultNotYetImplClass
    {
        public const int cSDRVarSvr_ResultNotYetImpl = -99;
    }

}
