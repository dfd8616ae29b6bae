/*
 * Returns the cycle time read from a message, divided by ten when the second operand equals -4 and
 * unchanged for any other value.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class GetCycleTime : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetCycleTime"; }
        }

        protected override Variant Calculate()
        {
            uint cycleTimeValueFromMessage = Operands[0].Var.Value.UIntValue;
            int controlIntervalValueFromParameter = Operands[1].Var.Value.IntValue;

            // The division is on unsigned integers and truncates, so 125 with -4 gives 12, while
            // 125 with any other value gives 125.
            return controlIntervalValueFromParameter == -4 ? cycleTimeValueFromMessage/10 : cycleTimeValueFromMessage;
        }
    }
}
