// The axis data manager writes gear factors as integer fractions.
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>Approximates a number by a fraction of integers through its continued fraction.</summary>
    internal static class ContinuedFraction
    {
        /// <summary>
        /// The last convergent of the value's continued fraction (at most depth terms) whose numerator and denominator
        /// stay within max; 0/1 for zero, and the sign goes to the numerator.
        /// </summary>
        public static void Fractonize(double value, int depth, int max, out int numerator, out int denominator)
        {
            numerator = 0;
            denominator = 1;
            if (double.IsNaN(value) || double.IsInfinity(value) || value == 0) return;
            int sign = value < 0 ? -1 : 1;
            double rest = Math.Abs(value);
            long h1 = 1, h2 = 0, k1 = 0, k2 = 1;
            for (int term = 0; term < depth; term++)
            {
                double whole = Math.Floor(rest);
                long h = (long)whole * h1 + h2;
                long k = (long)whole * k1 + k2;
                if (h > max || k > max) break;
                numerator = (int)h;
                denominator = (int)k;
                h2 = h1; h1 = h;
                k2 = k1; k1 = k;
                double fraction = rest - whole;
                if (fraction < 1e-12) break;
                rest = 1 / fraction;
            }
            if (denominator == 0) denominator = 1;
            numerator *= sign;
        }
    }
}
