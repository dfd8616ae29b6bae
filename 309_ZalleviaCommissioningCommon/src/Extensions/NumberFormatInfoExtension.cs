// The same class as in Zallevia.Tool.Common.Extensions, which the commissioning code calls under
// Zallevia.Commissioning.Common.Extensions.
using System.Globalization;

namespace Zallevia.Commissioning.Common.Extensions
{
    /// <summary>
    /// Some useful extensions for format information <see cref="CultureInfo"/>, and <see cref="NumberFormatInfo"/>.
    /// </summary>
    public static class NumberFormatInfoExtension
    {
        /// <summary>
        /// Checks if the received <see cref="NumberFormatInfo"/> is conflicting.
        /// </summary>
        /// <param name="numberFormatInfo">The number format information.</param>
        /// <returns>True if it's conflicting, otherwise false.</returns>
        public static bool HasSeparatorConflict(this NumberFormatInfo? numberFormatInfo)
        {
            if (numberFormatInfo == null)
                return false;

            // Equal separators make grouping and decimals indistinguishable when parsing.
            if (numberFormatInfo.NumberDecimalSeparator == numberFormatInfo.NumberGroupSeparator)
                return true;

            // Containment in either direction also counts as a conflict, e.g. decimal "," and
            // group ",," overlap.
            if (numberFormatInfo.NumberDecimalSeparator.Contains(numberFormatInfo.NumberGroupSeparator))
                return true;

            if (numberFormatInfo.NumberGroupSeparator.Contains(numberFormatInfo.NumberDecimalSeparator))
                return true;

            return false;
        }

        /// <summary>
        /// Gets the number group separator that is not in conflict with the decimal separator.
        /// </summary>
        /// <param name="numberFormatInfo">The number format information.</param>
        /// <returns>The non conflicting separator.</returns>
        public static string GetNonConflictingGroupSeparator(this NumberFormatInfo? numberFormatInfo)
        {
            if (numberFormatInfo == null)
                return "";

            // Keep the existing group separator when it does not clash.
            if (!HasSeparatorConflict(numberFormatInfo))
                return numberFormatInfo.NumberGroupSeparator;

            // Try ",", then ".", then a space, taking the first the decimal separator does not
            // contain; an empty string means no grouping.
            if (!numberFormatInfo.NumberDecimalSeparator.Contains(","))
                return ",";

            if (!numberFormatInfo.NumberDecimalSeparator.Contains("."))
                return ".";

            if (!numberFormatInfo.NumberDecimalSeparator.Contains(" "))
                return " ";

            return "";
        }

        /// <summary>
        /// Gets a non conflicting and independent copy of number format information.
        /// </summary>
        /// <param name="numberFormatInfo">The number format information.</param>
        /// <returns>The non conflicting number format info.</returns>
        public static NumberFormatInfo? GetNonConflictingNumberFormatInfo(this NumberFormatInfo? numberFormatInfo)
        {
            if (numberFormatInfo == null)
                return null;

            // An already clean instance is returned as is, not copied, so the result may be the
            // caller's own object.
            if (IsNumberFormatInfoClean(numberFormatInfo))
                return numberFormatInfo;

            // Work on a clone so the input, which may be read-only, is not modified.
            var result = (NumberFormatInfo) numberFormatInfo.Clone();

            // A decimal separator containing "-" would clash with the negative sign forced below.
            if (result.NumberDecimalSeparator.Contains("-")) 
                result.NumberDecimalSeparator = ".";

            // This tests the original, but the clone still holds the same group separator at this
            // point.
            if (numberFormatInfo.NumberGroupSeparator.Contains("-")) 
                result.NumberGroupSeparator = ",";

            // Must run after the "-" replacements so the conflict check sees the final decimal
            // separator.
            result.NumberGroupSeparator = GetNonConflictingGroupSeparator(result);
            // Pattern 1 means a leading "-", e.g. "-1.5".
            result.NumberNegativePattern = 1;
            if (result.NegativeSign != "-")
                result.NegativeSign = "-";

            return result;
        }

        /// <summary>
        /// Gets a non conflicting and independent copy of culture information.
        /// </summary>
        /// <param name="cultureInfo">The culture information.</param>
        /// <returns>The non conflicting culture info.</returns>
        public static CultureInfo? GetNonConflictingCultureInfoInNumberFormatInfo(this CultureInfo? cultureInfo)
        {
            if (cultureInfo == null)
                return null;

            // A clean culture is returned without cloning.
            if (IsNumberFormatInfoClean(cultureInfo.NumberFormat))
                return cultureInfo;

            var result = (CultureInfo) cultureInfo.Clone();
            // The clone's NumberFormat is replaced with a clean, non-conflicting copy.
            result.NumberFormat = result.NumberFormat.GetNonConflictingNumberFormatInfo();

            return result;
        }

        /// <summary>
        /// Clean means no separator conflict, a "-" negative sign that no separator contains, and a
        /// leading-sign negative pattern.
        /// </summary>
        private static bool IsNumberFormatInfoClean(NumberFormatInfo numberFormatInfo) => 
            !numberFormatInfo.HasSeparatorConflict() &&
            numberFormatInfo.NegativeSign == "-" &&
            !numberFormatInfo.NumberDecimalSeparator.Contains("-") &&
            !numberFormatInfo.NumberGroupSeparator.Contains("-") &&
            numberFormatInfo.NumberNegativePattern == 1;
    }
}
