/*
 * Holds the integer result code value 3 as a named constant.
 */
namespace Evvario.Communication.Sdr
{
    public class cSDRVarSvr_ResultNothingToDoClass
    {
        public const int cSDRVarSvr_ResultNothingToDo = 3;
    }

}
