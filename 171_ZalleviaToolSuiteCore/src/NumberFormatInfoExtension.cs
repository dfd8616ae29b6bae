/*
 * Detects when a number format's decimal and group separators clash and builds formats whose group
 * separator differs from the decimal one.
 */
using System.Globalization;

namespace Zallevia.ToolSuite.Core
{
    public static class NumberFormatInfoExtension
    {
        /// <summary>
        /// A clash means equal separators, or either one containing the other. Because any string
        /// contains the empty string, an empty separator always counts as a clash.
        /// </summary>
        public static bool HasSeparatorConflict(this NumberFormatInfo numberFormatInfo)
        {
            if (numberFormatInfo.NumberDecimalSeparator == numberFormatInfo.NumberGroupSeparator)
            {
                return true;
            }
            if (numberFormatInfo.NumberDecimalSeparator.Contains(numberFormatInfo.NumberGroupSeparator))
            {
                return true;
            }
            if (numberFormatInfo.NumberGroupSeparator.Contains(numberFormatInfo.NumberDecimalSeparator))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries ",", "." and " " in turn and picks the first one the decimal separator does not
        /// contain. For decimal "," with group ",", the answer is ".". If the decimal separator
        /// contains all three, the empty string is returned.
        /// </summary>
        public static string GetNonConflictingGroupSeparator(this NumberFormatInfo numberFormatInfo)
        {
            if (!numberFormatInfo.HasSeparatorConflict())
            {
                return numberFormatInfo.NumberGroupSeparator;
            }

            if (!numberFormatInfo.NumberDecimalSeparator.Contains(@","))
            {
                return @",";
            }

            if (!numberFormatInfo.NumberDecimalSeparator.Contains(@"."))
            {
                return @".";
            }

            if (!numberFormatInfo.NumberDecimalSeparator.Contains(@" "))
            {
                return @" ";
            }

            return @"";
        }

        public static NumberFormatInfo GetNonConflictingNumberFormatInfo(this NumberFormatInfo numberFormatInfo)
        {
            // The containment tests also cover equal separators. A format without a clash is
            // returned as the same instance; otherwise a clone gets the new separator and the
            // input stays untouched.
            if (!numberFormatInfo.NumberDecimalSeparator.Contains(numberFormatInfo.NumberGroupSeparator) && !numberFormatInfo.NumberGroupSeparator.Contains(numberFormatInfo.NumberDecimalSeparator))
            {
                return numberFormatInfo;
            }

            var nonConflictingNumberFormatInfo = (NumberFormatInfo)numberFormatInfo.Clone();
            nonConflictingNumberFormatInfo.NumberGroupSeparator = numberFormatInfo.GetNonConflictingGroupSeparator();
            return nonConflictingNumberFormatInfo;
        }

        public static CultureInfo GetNonConflictingCultureInfoInNumberFormatInfo(this CultureInfo cultureInfo)
        {
            // The culture is always cloned, even without a clash. The copy also gets
            // NumberNegativePattern 1, which writes negatives as "-n", with "-" as the sign.
            var nonConflictingCultureInfo = (CultureInfo)cultureInfo.Clone();
            nonConflictingCultureInfo.NumberFormat.NumberGroupSeparator = nonConflictingCultureInfo.NumberFormat.GetNonConflictingGroupSeparator();
            nonConflictingCultureInfo.NumberFormat.NumberNegativePattern = 1;
            nonConflictingCultureInfo.NumberFormat.NegativeSign = @"-";

            return nonConflictingCultureInfo;
        }
    }
}
