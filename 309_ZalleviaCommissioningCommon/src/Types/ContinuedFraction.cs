/*
 * Expands a fraction, or a double first turned into a decimal fraction, into its
 * continued-fraction terms and keeps every convergent, from the first term alone up to the full
 * expansion. Initialise collects the terms with a Euclid-style loop and then rebuilds each prefix
 * of the terms into a fraction. GetBestApproximation walks the convergents from most to least
 * precise and returns the first that fits the given limits, and GetOriginalFraction returns the
 * last one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.Common.Types
{
    public class ContinuedFraction
    {
        /// <summary>
        /// Convergents ordered by increasing precision; the last one has the input's value.
        /// </summary>
        public IList<Fraction> Approximations;

        public ContinuedFraction(double d)
        {
            var fraction = ToFraction(d);
            Initialise(fraction);
        }

        public ContinuedFraction(Fraction fraction)
        {
            Initialise(fraction);
        }

        public Fraction GetBestApproximation(uint numeratorMax, uint denominatorMax)
        {
            // Searching from the end gives the most precise convergent within the limits. For 3/4
            // the convergents are 0/1, 1/1 and 3/4; with both limits at 2, 3/4 fails on its
            // denominator and 1/1 is returned.
            for (var i = Approximations.Count - 1; i >= 0; i--)
            {
                var f = Approximations[i];
                if (f.Numerator <= numeratorMax && f.Denominator <= denominatorMax)
                    return f;
            }

            // Reached when no convergent fits, for example when the integer part alone is above
            // numeratorMax.
            throw new Exception("Not approximable");
        }

        public Fraction GetOriginalFraction()
        {
            return Approximations.Last();
        }

        private void Initialise(Fraction fraction)
        {
            Approximations = new List<Fraction>();

            var numerator = fraction.Numerator;
            var denominator = fraction.Denominator;

            var sequence = new List<long>();

            // Floor division: C# division truncates toward zero, so one is subtracted when the
            // remainder is negative; -7/2 gives -3 - 1 = -4.
            var quotient = numerator / denominator - (numerator % denominator < 0 ? 1 : 0);

            // Each pass turns (numerator, denominator) into (denominator, numerator mod
            // denominator), as in Euclid's algorithm, and stops once the remainder is zero. For
            // 3/4 the terms are 0, 1 and 3.
            while (denominator > 0)
            {
                sequence.Add(quotient);

                var tmp = numerator;

                numerator = denominator;

                // Keeps the remainder non-negative. Only the first remainder of a negative
                // numerator needs the adjustment, because every later value is already
                // non-negative.
                denominator = tmp % denominator < 0 ? tmp % denominator + denominator : tmp % denominator;

                quotient = denominator > 0 ? numerator / denominator : 0;
            }

            // Each prefix length is evaluated from scratch, giving one convergent per term.
            for (var i = 1; i <= sequence.Count; i++)
            {
                Approximations.Add(
                    ComputedPartialContinuedFraction(sequence.GetRange(0, i))
                );
            }
        }

        private Fraction ComputedPartialContinuedFraction(List<long> continuedFractionSeries)
        {
            // Evaluates the terms from the innermost outwards; each step turns n/d into a + d/n =
            // (d + a·n)/n. For terms 0, 1, 3: 3/1, then 4/3, then 3/4.
            var fraction = new Fraction(continuedFractionSeries[continuedFractionSeries.Count - 1], 1);

            for (var index = continuedFractionSeries.Count - 2; index >= 0; index--)
                fraction = new Fraction(fraction.Denominator + continuedFractionSeries[index] * fraction.Numerator,
                    fraction.Numerator);

            return fraction;
        }

        /// <summary>
        /// Returns round(value·10^k)/10^k with k at most 9. The starting k is the length of the
        /// full digit string, less one for a decimal separator, and k is lowered until
        /// floor(10^k·|value|) formats to an integer part that parses as a uint. For 0.75 the text
        /// is "0.75", so k = 3, 750 parses, and the result is 750/1000.
        /// </summary>
        public static Fraction ToFraction(double dValue)
        {
            var intLength = (ValueToString(dValue, false, true, CultureInfo.InvariantCulture)).Length;

            if (ValueToString(dValue, false, true, CultureInfo.InvariantCulture).Contains(CultureInfo.InvariantCulture
                .NumberFormat.NumberDecimalSeparator)) intLength--;
            // Lowers the exponent until the floored, scaled magnitude parses as a uint.
            while (intLength > 0)
            {
                var splittedValues = ValueToString(Math.Floor(Math.Pow(10, intLength) * Math.Abs(dValue)), false, true,
                        CultureInfo.InvariantCulture)
                    .Split(new[] {CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator},
                        StringSplitOptions.None);
                if (splittedValues.FirstOrDefault() != null && uint.TryParse(splittedValues.FirstOrDefault(),
                    out var ui))
                    break;
                intLength--;
            }

            // The cap keeps the denominator, 10^9 at most, within int range.
            intLength = Math.Min(9, intLength);

            var scale = Math.Pow(10, intLength);
            var numerator = (long) Math.Round(dValue * scale);
            var denominator = (int) scale;

            return new Fraction(numerator, denominator);
        }

        /// <summary>
        /// Formats a double as decimal text without group separators, with infinities clamped to
        /// the double range. With getFullValue, it returns the N99 expansion trimmed by
        /// ClearFloatingPointNumberInFragment. Otherwise it uses "#0.00#####", and for a zero
        /// integer part it adds one optional digit per leading zero in the fraction, so the first
        /// significant digit still shows.
        /// </summary>
        private static string ValueToString(double value, bool allowExponent = false, bool getFullValue = false,
            CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;

            if (double.IsPositiveInfinity(value))
                value = double.MaxValue;
            if (double.IsNegativeInfinity(value))
                value = double.MinValue;

            if (allowExponent)
            {
                //if number contains an exponent it must be fully converted
                var valueWithExponent = value.ToString(ci);
                if (valueWithExponent.IndexOf("E", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return valueWithExponent;
            }

            if (getFullValue)
                return ClearFloatingPointNumberInFragment(value.ToString("N99", ci)
                    .Replace(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci);

            //remove thousands separator, trim nullen at the end
            var values = ClearFloatingPointNumberInFragment(value.ToString("N99", ci)
                    .Replace(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci)
                .Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);

            if (values.Length < 2)
                return value.ToString("#0.00#####", ci);
            if (values[1].All(x => x.Equals('0')))
                return value.ToString("#0.00#####", ci);
            if (values[0].Any(x => !x.Equals('0')))
                return value.ToString("#0.00#####", ci);
            var index = values[1].IndexOfAny(new[] {'1', '2', '3', '4', '5', '6', '7', '8', '9'});

            var formatNumberString = "0.00#####";
            for (var i = -7; i < index - 7; i++)
                formatNumberString += "#";

            return value.ToString(formatNumberString, ci);
        }

        private static string ClearFloatingPointNumberInFragment(string text, CultureInfo ci = null)
        {
            var nfi = ci?.NumberFormat ?? CultureInfo.CurrentCulture.NumberFormat;
            // Drops trailing zeros and then pads, so text with a separator keeps at least two
            // decimal digits: "750.000" becomes "750." and then "750.00".
            var lastNotNullIndex = text.Length - 1;
            for (var i = text.Length - 1; i >= 0; i--)
            {
                if (text[i] == '0') continue;
                lastNotNullIndex = i + 1;
                break;
            }

            text = text.Substring(0, lastNotNullIndex);
            if (text.Contains(nfi.NumberDecimalSeparator))
            {
                var decimalPart = text.Split(new[] {nfi.NumberDecimalSeparator}, StringSplitOptions.None).Last();
                if (decimalPart.Length < 1) text += "0";
                // decimalPart still holds the decimal part from before padding, so an empty decimal
                // part gets both zeros.
                if (decimalPart.Length < 2) text += "0";
            }
            else
            {
                // Without a separator, the text is padded to at least two characters.
                if (text.Length < 1) text += "0";
                if (text.Length < 2) text += "0";
            }

            return text;
        }
    }
}
