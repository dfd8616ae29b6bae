/*
 * Returns true when the force ramp bit of the direct mode word is clear. The bit test itself is in
 * IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultForceRamp
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultForceRamp"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.ForceRamp; }
        }
    }
}
