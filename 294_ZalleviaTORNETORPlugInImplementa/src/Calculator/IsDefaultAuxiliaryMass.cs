/*
 * Returns true when the work piece mass bit of the direct mode word is clear. The bit test itself
 * is in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultAuxiliaryMass
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultAuxiliaryMass"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.WorkPieceMass; }
        }
    }
}
