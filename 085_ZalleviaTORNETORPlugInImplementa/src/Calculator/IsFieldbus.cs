/*
 * Exposes the one-operand function "IsFieldbus", which treats its operand as a control interface
 * enum value and returns CmmxBaseLogic.IsFieldbus for it as a boolean Variant.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class IsFieldbus : FunctionCalc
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
            get { return "IsFieldbus"; }
        }

        protected override Variant Calculate()
        {
            // The integer is cast to the enum without a range check, so unknown values are passed
            // to CmmxBaseLogic as they are.
            var contollerType = (CMMXBaseVarsT.ApplicationDataControlInterfaceEnum)Operands[0].Var.Value.IntValue;
            return CmmxBaseLogic.IsFieldbus(contollerType);
        }
    }
}
