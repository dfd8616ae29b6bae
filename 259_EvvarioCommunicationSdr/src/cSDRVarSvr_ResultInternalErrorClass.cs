/*
 * Holds the integer result code value -1 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultInternalErrorClass
    {
        public const int cSDRVarSvr_ResultInternalError = -1;
    }

}
