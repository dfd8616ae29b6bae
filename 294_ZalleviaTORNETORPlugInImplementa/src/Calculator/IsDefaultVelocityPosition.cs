/*
 * Returns true when the velocity position bit of the direct mode word is clear. The bit test
 * itself is in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultVelocityPosition
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultVelocityPosition"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.VelocityPosition; }
        }
    }
}
