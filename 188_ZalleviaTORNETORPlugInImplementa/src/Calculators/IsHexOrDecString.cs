/*
 * Checks that the first operand is a plain decimal digit string or a 16# prefixed hexadecimal
 * string; an optional second operand chooses the result for an empty string.
 */
using Zallevia.EditorSDK.Data;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsHexOrDecString : FunctionCalc
    {
        /// <summary>
        /// Case-insensitive, so 16#1a and 16#1A both match, while 0x1A, -5 and 16# without digits
        /// do not.
        /// </summary>
        private static readonly Regex validStringExpression = new Regex("^(16#[0-9A-F]+|[0-9]+)$", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        protected override Variant Calculate()
        {
            string stringValue = base.Operands[0].Var.Value.StringValue;
            bool useDecimalAsDefault = base.Operands.Count == 2 ? base.Operands[1].Var.Value.BoolValue : false;
            // An empty string never reaches the pattern and is rejected unless the second operand
            // is true.
            if (stringValue.Length == 0) return useDecimalAsDefault;
            if (IsHexOrDecString.validStringExpression.Match(stringValue).Success) return true; else return false;
        }

        protected override string Operation
        {
            get { return "IsHexOrDecString"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return 2; }
        }
    }
}
