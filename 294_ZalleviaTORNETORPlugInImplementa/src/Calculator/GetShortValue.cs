/*
 * Combines a high byte and a low byte into a signed 16-bit value and returns it as an int.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetShortValue : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetShortValue"; }
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            byte high = (byte)Operands[0].Var.Value.IntValue;
            byte low = (byte)Operands[1].Var.Value.IntValue;
            // The short cast sign-extends: high 0xFF and low 0xFE give 0xFFFE, which returns -2.
            return (int)(short)((high * 256) | low);
        }
    }
}
