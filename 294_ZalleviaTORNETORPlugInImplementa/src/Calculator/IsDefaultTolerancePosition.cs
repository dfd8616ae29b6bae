/*
 * Returns true when the tolerance position bit of the direct mode word is clear. The bit test
 * itself is in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultTolerancePosition
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultTolerancePosition"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.TolerancePosition; }
        }
    }
}
