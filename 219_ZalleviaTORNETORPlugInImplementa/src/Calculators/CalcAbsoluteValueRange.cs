/*
 * Two function calculators convert between a pair of raw integers and one display number. The
 * first joins an integer part and a 32-bit fraction into a double. The second recovers the integer
 * part from such a double. A marker integer part turns the result into a negated fraction.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    using System;
    using Zallevia.EditorSDK.Data;

    internal class CalcAbsoluteValueRangeDisplayValue : FunctionCalc
    {
        protected override Variant Calculate()
        {
            long integerPart = Operands[0].Var.Value.IntValue;
            uint decimalPart = unchecked((uint)Operands[1].Var.Value.IntValue);

            // Scales the fraction over the full uint range and rounds to three places, e.g.
            // 2147483648 gives 0.5.
            double decimalPartAsPartOfOne = Math.Round(decimalPart / 4294967295D, 3);
            // Only the low 32 bits are compared, so a long of -1 also matches; the result is then
            // just the negated fraction, e.g. -0.5.
            if (unchecked((uint)integerPart) == uint.MaxValue)
            {   // out of range
                return -decimalPartAsPartOfOne;
            }

            return integerPart + decimalPartAsPartOfOne;
        }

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
            get { return "CalcAbsoluteValueRangeDisplayValue"; }
        }
    }

    internal class CalcAbsoluteValueRangeInteger : FunctionCalc
    {
        protected override Variant Calculate()
        {
            var displayValue = Operands[0].Var.Value.DoubleValue;
            long val = ((int) displayValue);
            
            // Should be converted to something which is not in the lookup table
            if (val == 0 && displayValue < 0)
            {
                // Values between -1 and 0 truncate to 0 and return the marker that the display
                // calculator turns back into a negated fraction.
                return uint.MaxValue;
            }

            return val;
        }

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
            get { return "CalcAbsoluteValueRangeInteger"; }
        }
    }
}
