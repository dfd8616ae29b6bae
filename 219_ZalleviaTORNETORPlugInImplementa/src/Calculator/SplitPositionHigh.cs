using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    /// <summary>
    /// Split a 64 bit value into its most significant 32 bit part (MSB).
    /// </summary>
    public class SplitPositionHigh : FunctionCalc
    {
        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            // Operand 0 is a 64-bit position carried as decimal, as produced by
            // MapPosition.CalculateDeviceValue.
            decimal decimalValue = Operands[0].Var.Value.DecimalValue;
            return (Variant)Split(decimalValue);
        }

        /// <summary>
        /// Returns the upper 32 bits as a signed value through an arithmetic shift. For example,
        /// 6442450944 gives 1, and -1 gives -1.
        /// </summary>
        public static long Split(decimal decimalValue)
        {
            long longValue;

            // try to fit decimal into long 
            bool lowerBound = decimalValue >= long.MinValue;
            // Both bounds are inclusive, so long.MinValue and long.MaxValue take the direct
            // conversion.
            bool upperBound = decimalValue <= long.MaxValue;
            if (lowerBound && upperBound)
            {
                // The explicit decimal-to-long conversion drops any fractional part, truncating
                // toward zero.
                longValue = (long)decimalValue;
            }
            else
            {
                // decimalValue modulo 2^64, wrapped into the signed 64-bit range
                decimal twoPow64 = (decimal)ulong.MaxValue + 1;
                decimal wrapped = decimal.Truncate(decimalValue % twoPow64);
                if (wrapped > long.MaxValue)
                {
                    wrapped -= twoPow64;
                }
                else if (wrapped < long.MinValue)
                {
                    wrapped += twoPow64;
                }
                longValue = (long)wrapped;
            } 

            // Shifting a long right by 32 preserves the sign, so negative positions give a
            // negative high word.
            return longValue >> 32;
        }

        /// <summary>
        /// Gets the required number of operands.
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
            get { return RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "SplitPositionHigh"; }
        }
    }
}
