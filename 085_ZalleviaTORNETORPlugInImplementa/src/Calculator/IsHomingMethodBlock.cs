/*
 * Exposes the one-operand function "IsHomingMethodBlock": the operand is cast to the homing method
 * enum and the answer of CmmxBaseLogic.IsHomingMethodBlock is returned as a boolean Variant.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class IsHomingMethodBlock : FunctionCalc
    {

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return 1; }
        }

        protected override string Operation
        {
            get { return "IsHomingMethodBlock"; }
        }

        protected override Variant Calculate()
        {
            // The cast does no range check, so values outside the enum reach CmmxBaseLogic
            // unchanged.
            var homingMethod =
                (CMMXBaseVarsT.AxisHomingMethodEnum)Operands[0].Var.Value.IntValue;
            return CmmxBaseLogic.IsHomingMethodBlock(homingMethod);
        }
    }
}
