/*
 * Extends the base mass calculation with an eighth operand. When that operand is true the result
 * is fixed at 2, and otherwise the base calculation runs unchanged.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    internal class GetMassInfoDefault
        : GetMassInfo
    {
        protected override string Operation
        {
            get { return "GetMassInfoDefault"; }
        }

        protected override int RequiredOperands
        {
            get { return 8; }
        }

        protected override Variant Calculate()
        {
            if (Operands[7].Var.Value.BoolValue)
                return 2;
            
            return base.Calculate();
        }
    }
}
