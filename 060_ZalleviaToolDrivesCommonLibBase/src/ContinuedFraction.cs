/*
 * Expands a non-negative fraction into its continued fraction and keeps every convergent, so a
 * caller can take the most precise fraction whose numerator and denominator fit given limits. A
 * double is first turned into a decimal fraction by ToFraction and reduced. Initialise then runs
 * Euclidean steps to get the partial quotients and folds each prefix back into a fraction.
 */
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class ContinuedFraction
    {
        /// <summary>
        /// Convergents in order of growing precision; the last one equals the input fraction in
        /// lowest terms.
        /// </summary>
        public List<Ufraction> Approximations;

        /// <summary>
        /// Walks back from the exact end, so the first fraction inside both limits is the most
        /// precise one allowed: 3/4 has convergents 0/1, 1/1, 3/4, and limits 2 and 3 give 1/1.
        /// </summary>
        public Ufraction GetBestApproximation(uint numeratorMax, uint denominatorMax)
        {
            for (int i = Approximations.Count - 1; i >= 0; i--)
            {
                var fraction = Approximations[i];
                if (fraction.Numerator <= numeratorMax && fraction.Denominator <= denominatorMax)
                    return fraction;
            }
            // Reached only when even the first convergent, the integer part over 1, breaks a
            // limit.
            throw new Exception("Not approximatable");
        }

        public Ufraction GetOriginalFraction()
        {
            return Approximations.Last();
        }

        public ContinuedFraction(double d)
        {
            var fraction = Reduce(ToFraction(d));
            Initialise(fraction);
        }

        /// <summary>
        /// An unreduced input yields the same quotients as its reduced form, and each convergent is
        /// reduced on the way out.
        /// </summary>
        public ContinuedFraction(Ufraction fraction)
        {
            Initialise(fraction);
        }

        private void Initialise(Ufraction fraction)
        {
            Approximations = new List<Ufraction>();
            var numerator = fraction.Numerator;
            var denominator = fraction.Denominator;
            var continuedFractionSeries = new List<uint>();
            // A zero denominator throws DivideByZeroException here.
            uint a = numerator / denominator;
            // Each Euclidean step records the quotient, then replaces n/d by d/(n mod d); a is
            // recomputed only while the new denominator is non-zero.
            while (denominator > 0)
            {
                continuedFractionSeries.Add(a);
                var tmp = numerator;
                numerator = denominator;
                denominator = tmp % denominator;
                a = denominator > 0 ? numerator / denominator : 0;
            }
            for (int i = 1; i <= continuedFractionSeries.Count; i++)
            {
                Approximations.Add(ComputedPartialContinuedFraction(continuedFractionSeries.GetRange(0, i)));
            }
        }

        private Ufraction Reduce(Ufraction fraction)
        {
            var numerator = fraction.Numerator;
            var denominator = fraction.Denominator;
            var gcd = GreatestCommonDivisor(numerator, denominator);
            return new Ufraction(numerator / gcd, denominator / gcd);
        }

        private uint GreatestCommonDivisor(uint a, uint b)
        {
            while (true)
            {
                // gcd(0, b) is b, so 0/5 reduces to 0/1; gcd(0, 0) is 0, and Reduce then divides
                // by zero.
                if (a == 0) return b;
                if (b == 0) return a;

                var dividend = a;
                a = b;
                b = dividend % b;
            }
        }

        private Ufraction ComputedPartialContinuedFraction(List<uint> continuedFractionSeries)
        {
            // Folds from the innermost quotient outwards, turning n/d into a + d/n, that is (d +
            // a·n)/n.
            var ratio = new Ufraction(continuedFractionSeries[continuedFractionSeries.Count - 1], 1);
            for (int i = continuedFractionSeries.Count - 2; i >= 0; i--)
            {
                ratio = new Ufraction(ratio.Denominator + (continuedFractionSeries[i] * ratio.Numerator), ratio.Numerator);
            }
            return Reduce(ratio);
        }

        /// <summary>
        /// Takes the count of formatted characters, minus the separator, as the scale. The scale
        /// shrinks while the scaled value's integer part fails to parse as a uint and is capped at
        /// 9 so that 10^scale fits a uint. A value formatted as "0.75" gives 4 − 1 = 3, hence
        /// 750/1000.
        /// </summary>
        public static Ufraction ToFraction(double dValue)
        {
            var tempConverter = new DoubleKnowledge();
            var dValueString = tempConverter.ValueToString(dValue, null, false, true, CultureInfo.InvariantCulture);
            int fractionDigitCount = dValueString.Length;

            if (dValueString.Contains(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator))
                fractionDigitCount -= 1;

            double newVal;
            while (fractionDigitCount > 0)
            {
                newVal = Math.Pow(10, fractionDigitCount) * dValue;
                string[] split = tempConverter.ValueToString(Math.Floor(newVal), null, false, true, CultureInfo.InvariantCulture).Split(new string[] { CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator }, System.StringSplitOptions.None);
                uint valueBeforeDecimalSeparator = 0;
                if (split.FirstOrDefault() != null && !uint.TryParse(split.FirstOrDefault(), out valueBeforeDecimalSeparator))
                    fractionDigitCount -= 1;
                else
                    break;
            }

            fractionDigitCount =  Math.Min(9, fractionDigitCount);

            var divider = Math.Pow(10, fractionDigitCount);
            var a = (uint)Math.Round(dValue * divider);
            var b = (uint)divider;
            return new Ufraction(a, b);
        }
    }
}
