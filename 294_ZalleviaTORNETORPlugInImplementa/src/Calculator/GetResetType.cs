/*
 * Decodes a reset type from a status word. Device code 4 gives 2, and otherwise the result is the
 * manual flag, either 0 or 1.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetResetType
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetResetType"; }
        }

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
            long statusValue = Operands[0].Var.Value.LongValue;
            int manual = (int)((statusValue & 0x200000) / 0x200000); // bit 21
            int device = (int)((statusValue & 0xF0000) / 0x10000); // bits 16 to 19

            // Example: 0x240000 has device 4 and yields 2 even though the manual bit is set, while
            // 0x200000 yields 1.
            return device == 4 ? 2 : manual;
        }
    }
}
