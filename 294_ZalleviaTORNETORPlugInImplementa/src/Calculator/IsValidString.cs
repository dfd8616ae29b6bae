/*
 * Accepts a string only if it is empty or passes both patterns. One pattern limits characters to
 * the code range 0x20 to 0xFF, and the other excludes four specific characters.
 */
using System.Text.RegularExpressions;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsValidString
        : FunctionCalc
    {
        public static readonly Regex NegativeStringValidation = new Regex(@"^[^\x3C\x3E\x5C\x7F]*$", RegexOptions.Compiled | RegexOptions.ExplicitCapture);
        public static readonly Regex PositiveStringValidation = new Regex(@"^[\x20-\xff]*$", RegexOptions.Compiled | RegexOptions.ExplicitCapture);

        protected override string Operation
        {
            get { return "IsValidString"; }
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
            string currentValue = Operands[0].Var.Value.StringValue;
            // && binds tighter than ||, so an empty string returns true without running either
            // pattern. Any other string must match both patterns.
            if (currentValue.Length == 0 || PositiveStringValidation.Match(currentValue).Success && NegativeStringValidation.Match(currentValue).Success)
                return true;
            else
                return false;
        }
    }
}
