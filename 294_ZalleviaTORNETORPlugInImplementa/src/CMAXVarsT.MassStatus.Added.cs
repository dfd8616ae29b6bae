// Written for this build from its callers (the mass calculators return the mass status as these numbers, which the
// variables hold as their MassInfoEnum): the first commit holds no declaration; each status is the mass info of the
// same meaning.
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT
    {
        public enum MassStatusEnum
        {
            MassNokLow = MassInfoEnum.LowerRed,
            MassOkLow = MassInfoEnum.LowerYellow,
            MassOkOk = MassInfoEnum.Green,
            MassOkHigh = MassInfoEnum.UpperYellow,
            MassNokHigh = MassInfoEnum.UpperRed
        }
    }
}
