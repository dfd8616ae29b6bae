using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    /// <summary>
    /// Checks whether a string is a decimal or a hexadecimal (16#...) number.
    /// </summary>
    public class IsHexOrDecString : FunctionCalc
    {
        private static readonly Regex validStringExpression = new Regex(@"^(16#[0-9A-F]+|[0-9]+)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Calculates the result.
        /// </summary>
        /// <returns>True if the operand is a valid number string.</returns>
        protected override Zallevia.EditorSDK.Data.Variant Calculate()
        {
            string operandString = Operands[0].Var.Value.StringValue;
            bool valueEmptyString = Operands.Count == 2 ? Operands[1].Var.Value.BoolValue : false;

            if (operandString.Length == 0)
                return valueEmptyString;

            if (validStringExpression.Match(operandString).Success == true)
                return true;
            return false;
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "IsHexOrDecString"; }
        }

        /// <summary>
        /// Gets the required operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return 2; }
        }
    }
}
