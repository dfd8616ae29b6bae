/*
 * Returns true when the velocity force bit of the direct mode word is clear. The bit test itself
 * is in IsDefaultFunctionCalc.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsDefaultVelocityForce
        : IsDefaultFunctionCalc
    {
        protected override string Operation
        {
            get { return "IsDefaultVelocityForce"; }
        }

        protected override DirectModeConstants.BitPosition BitPosition
        {
            get { return DirectModeConstants.BitPosition.VelocityForce; }
        }
    }
}
