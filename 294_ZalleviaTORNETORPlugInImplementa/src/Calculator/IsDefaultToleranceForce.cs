/*
 * Returns true when the tolerance force bit of the direct mode word is clear. The bit test itself
 * is in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultToleranceForce
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultToleranceForce"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.ToleranceForce; }
        }
    }
}
