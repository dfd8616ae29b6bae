/*
 * Base for checks that each read one bit of a direct mode word. Subclasses name the bit, and the
 * result is true when that bit is clear.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public abstract class IsDefaultFunctionCalc
        : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            long mask = 1 << (int)BitPosition;
            long directModeValue = Operands[0].Var.Value.LongValue;
            // Example: bit 3 gives mask 8, and a word of 0x0A has that bit set, so the result is
            // false.
            return !((directModeValue & mask) == mask);
        }

        protected abstract DirectModeConstants.BitPosition BitPosition
        {
            get;
        }
    }
}
