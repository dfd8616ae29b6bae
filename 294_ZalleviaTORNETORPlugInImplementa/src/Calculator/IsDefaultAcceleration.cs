/*
 * Returns true when the acceleration bit of the direct mode word is clear. The bit test itself is
 * in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultAcceleration
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultAcceleration"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.Acceleration; }
        }
    }
}
