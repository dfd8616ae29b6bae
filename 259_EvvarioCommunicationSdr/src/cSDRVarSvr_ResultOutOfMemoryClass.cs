/*
 * Holds the integer result code value -2 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultOutOfMemoryClass
    {
        public const int cSDRVarSvr_ResultOutOfMemory = -2;
    }

}
