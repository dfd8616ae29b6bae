using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    /// <summary>
    /// Split a 64 bit value into its least significant 32 bit part (LSB).
    /// </summary>
    public class SplitPositionLow : FunctionCalc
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
        /// Returns the lower 32 bits as an unsigned value in a long, from 0 to 4294967295. For
        /// example, 6442450944 gives 2147483648, and -1 gives 4294967295.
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
                // decimalValue modulo 2^32
                longValue = (long)(decimalValue % ((decimal)uint.MaxValue + 1));
            }

            // uint.MaxValue is widened to long, so the mask keeps exactly the low 32 bits and the
            // result is never negative.
            return longValue & uint.MaxValue;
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
            get { return "SplitPositionLow"; }
        }
    }
}
