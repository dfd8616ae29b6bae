/*
 * Returns true when the deceleration bit of the direct mode word is clear. The bit test itself is
 * in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultDeceleration
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultDeceleration"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.Deceleration; }
        }
    }
}
