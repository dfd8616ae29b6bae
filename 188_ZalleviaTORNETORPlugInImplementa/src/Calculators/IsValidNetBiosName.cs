/*
 * Accepts the first operand when it has at least one character and contains no backslash, slash,
 * colon, asterisk, question mark, double quote, less-than, greater-than or pipe.
 */
using Zallevia.EditorSDK.Data;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsValidNetBiosName : FunctionCalc
    {
        private static readonly Regex validStringExpression = new Regex("^[^\\\\/:\\*?\"<>\\|]+$", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        protected override Variant Calculate()
        {
            string value = base.Operands[0].Var.Value.StringValue;
            // An empty string fails the + quantifier and yields false; spaces and dots are
            // allowed.
            if (IsValidNetBiosName.validStringExpression.Match(value).Success) return true; else return false;
        }

        protected override string Operation
        {
            get { return "IsValidNetBiosName"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return 1; }
        }
    }
}
