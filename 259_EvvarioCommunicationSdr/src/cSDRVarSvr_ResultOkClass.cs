/*
 * Holds the integer result code value 0 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultOkClass
    {
        public const int cSDRVarSvr_ResultOk = 0;
    }

}
