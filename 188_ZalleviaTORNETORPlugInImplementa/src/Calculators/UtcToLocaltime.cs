/*
 * Converts a date-time string in the first operand from UTC to local time and returns it as text,
 * passing empty or unparsable input back unchanged.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class UtcToLocaltime : FunctionCalc
    {
        protected override Variant Calculate()
        {
            string stringValue = base.Operands[0].Var.Value.StringValue;
            DateTime result;
            if (stringValue.Length == 0 || !DateTime.TryParse(stringValue, out result))
            {
                return stringValue;
            }
            // A string without zone information parses as Unspecified, which ToLocalTime treats as
            // UTC; the result is formatted with the current culture.
            return result.ToLocalTime().ToString();
        }

        protected override string Operation
        {
            get { return "UtcToLocaltime"; }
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
