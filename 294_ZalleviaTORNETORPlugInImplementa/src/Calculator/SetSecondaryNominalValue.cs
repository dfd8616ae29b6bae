/*
 * Returns the value of one of two variables, chosen by the primary nominal position mode held in
 * the third operand.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class SetSecondaryNominalValue
        : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "SetSecondaryNominalValue"; }
        }

        protected override Variant Calculate()
        {
            Variable oldForce = Operands[0].Var;
            Variable newForce = Operands[1].Var;
            CMAXVarsT.TypePrimaryNominalValuePositionT isNewForce = Operands[2].Var as CMAXVarsT.TypePrimaryNominalValuePositionT;

            // Only the two-force-position mode selects the second operand. Any other mode, or a
            // third operand of another variable type, returns the first.
            return isNewForce != null && isNewForce.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition ? newForce.Value : oldForce.Value;
        }
    }
}
