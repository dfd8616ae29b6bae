/*
 * Holds the integer result code value 2 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultPartsFailedClass
    {
        public const int cSDRVarSvr_ResultPartsFailed = 2;
    }

}
