/*
 * Formats one packed integer operand as a month/day string. The low byte holds the day and the
 * next byte holds the month, and any higher bits are dropped.
 */
using System.Globalization;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    internal class ConvertToDate : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "ConvertToDate"; }
        }

        protected override Variant Calculate()
        {
            int day = Operands[0].Var.Value.IntValue & 0xFF;
            int month = (Operands[0].Var.Value.IntValue >> 8) & 0xFF;
            // For example, 0x0C1F gives day 31 and month 12, which is written as "12/31".
            // Single-digit values are zero-padded to two digits.
            return string.Format(CultureInfo.InvariantCulture, "{0:D2}/{1:D2}", month, day);
        }
    }


}
