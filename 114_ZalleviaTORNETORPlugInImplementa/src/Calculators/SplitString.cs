/*
 * Implements a two-operand calculator function named SplitString. It pads a string with NUL
 * characters and returns one 64-character slice, selected by an index.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class SplitString : FunctionCalc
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
            get { return "SplitString"; }
        }

        public static string Split(string name, int index)
        {
            // Padding to at least 256 characters keeps indexes 0 to 3 in range. "Axis1" at index 0
            // yields "Axis1" followed by 59 NULs. An index beyond the padded length makes
            // Substring throw ArgumentOutOfRangeException.
            string result = name.PadRight(256, '\0');
            result = result.Substring(index * 64, 64);

            return result;
        }

        protected override Variant Calculate()
        {
            var name = Operands[0].Var.Value.StringValue;
            var index = Operands[1].Var.Value.IntValue;
            return (Variant)Split(name, index);
        }
    }
}
