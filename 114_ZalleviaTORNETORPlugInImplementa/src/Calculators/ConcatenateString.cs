/*
 * Joins two string operands into one, appending the second after removing its leading and trailing
 * whitespace, while the first is kept unchanged.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class ConcatenateString : FunctionCalc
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
            get { return "ConcatenateString"; }
        }

        protected override Variant Calculate()
        {
            string finalString = Operands[0].Var.Value.StringValue;
            // Only the second operand is trimmed, so "ab " and " cd " give "ab cd", keeping the
            // space that ends the first.
            string trimmedString = Operands[1].Var.Value.StringValue.Trim();
            return finalString + trimmedString;
        }
    }
}
