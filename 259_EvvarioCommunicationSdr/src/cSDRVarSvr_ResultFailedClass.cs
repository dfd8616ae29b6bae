/*
 * Holds the integer result code value 1 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultFailedClass
    {
        public const int cSDRVarSvr_ResultFailed = 1;
    }

}
