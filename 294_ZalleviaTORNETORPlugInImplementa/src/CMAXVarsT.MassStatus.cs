// The mass calculators return the mass status as these numbers, which the variables hold as their MassInfoEnum; each
// status is the mass info of the same meaning.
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
