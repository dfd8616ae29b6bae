/*
 * Reduces a fraction by trying every divisor from 1 to the denominator; the last common one is the
 * gcd, e.g. 6/8 gives 3/4.
 */
namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class MathHelper
    {
        public static void ReduceFraction(int numerator, int denominator, out int reducedNumerator, out int reducedDenominator) 
        {
            reducedNumerator = numerator;
            reducedDenominator = denominator;

            int gcd = 0;
            for (int i = 1; i <= denominator; ++i) 
            {
                 if (numerator % i == 0 && denominator % i == 0)
                    gcd = i;
            }
            // A denominator below 1 skips the loop and returns the inputs unchanged.
            if (gcd == 0) 
            {
                return;
            }

            reducedNumerator = numerator / gcd;
            reducedDenominator = denominator / gcd;
        }
    }
}
