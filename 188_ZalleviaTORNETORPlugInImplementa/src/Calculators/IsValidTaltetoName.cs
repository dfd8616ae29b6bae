/*
 * Validates the first operand as a name: empty is accepted, otherwise it must be at most 32
 * characters, start with an ASCII letter or underscore and continue with ASCII letters, digits or
 * underscores.
 */
using Zallevia.EditorSDK.Data;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsValidTaltetoName : FunctionCalc
    {
        public static readonly string ValidationRegexString = "^[a-zA-Z_][a-zA-Z_0-9]*$";

        private static readonly Regex validNameExpression = new Regex(ValidationRegexString, RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        protected override Variant Calculate()
        {
            string name = base.Operands[0].Var.Value.StringValue;
            // Examples: _a1 is true, 1a is false, and an otherwise matching 33-character name is
            // false because of the length check.
            if (name.Length == 0 || (name.Length <= 32 && IsValidTaltetoName.validNameExpression.Match(name).Success)) return true; else return false;
        }

        protected override string Operation
        {
            get { return "IsValidTaltetoName"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
