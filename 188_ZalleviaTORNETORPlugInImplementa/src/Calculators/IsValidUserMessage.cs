/*
 * Rejects a user message text if it contains a double quote anywhere and accepts anything else,
 * including the empty string.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsValidUserMessage : FunctionCalc
    {
        protected override Variant Calculate()
        {
            string user = base.Operands[0].Var.Value.StringValue;
            // Only the double quote is checked; other characters, line breaks included, pass.
            if (user.Contains("\""))
            {
                return false;
            }
            return true;
        }

        protected override string Operation
        {
            get { return "IsValidUserMessage"; }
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
