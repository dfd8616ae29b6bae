/*
 * Evaluates a one-operand function that reads the operand's text and returns, as a boolean
 * Variant, whatever StringConverter.ContainsInvalidCharacters reports for it. The check itself
 * lives entirely in that helper.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Check if string contains characters which are not in the 7bit ASCII character codepage.</para>
    /// </summary>
    public class ContainsInvalidCharacters
        : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Returning RequiredOperands fixes the operand count at exactly one.
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "ContainsInvalidCharacters"; }
        }

        protected override Variant Calculate()
        {
            var value = Operands[0].Var.Value.StringValue;
            return (Variant)StringConverter.ContainsInvalidCharacters(value);
        }
    }
}
