/*
 * Shared helpers that the type knowledge classes use to check and normalize numeric text. The
 * regex builders put the culture's negative sign and decimal separator into fixed patterns after
 * escaping dots, and the cleaning extensions strip leading zeros, drop or trim zero fractions and
 * pad fractions to two digits. Every helper first passes the culture through
 * GetNonConflictingCultureInfoInNumberFormatInfo, so the sign and separator come from the same
 * adjusted number format. HasIllegalSignRegex then reports text that such a pattern rejects.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public static class CommonDataTypeKnowledge
    {
        /// <summary>
        /// {0} is filled with the escaped negative sign by GetNumberWithMinusRegex; because the
        /// digits use *, both this pattern and NumberRegex also match the empty string.
        /// </summary>
        public const string NumberWithMinusRegex = @"^({0})?[0-9]*$";
        public const string NumberRegex = @"^[0-9]*$";

        /// <summary>
        /// {0} takes the separator and {1} the minus sign, so "-" and "." give
        /// ^(-)?[0-9]*((\.)[0-9]*)?$, which matches "-12.5", "12." and "".
        /// </summary>
        private const string NumberWithMinusAndSeparatorRegexFormatString =
            @"^({1})?[0-9]*(({0})[0-9]*)?$";

        private const string NumberWithSeparatorRegexFormatString = @"^[0-9]*(({0})[0-9]*)?$";

        public static string GetNumberWithMinusRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            var minusStr = GetNegativeSignStringForRegex(ci);
            return string.Format(NumberWithMinusRegex, minusStr);
        }

        public static string GetNumberWithMinusAndSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            var separatorStr = GetSeparatorStringForRegex(ci);
            var minusStr = GetNegativeSignStringForRegex(ci);
            return string.Format(NumberWithMinusAndSeparatorRegexFormatString, separatorStr, minusStr);
        }

        public static CultureInfo GetCleanCurrentCultureInfo()
        {
            return CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
        }

        public static string GetNumberWithSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            var separatorStr = GetSeparatorStringForRegex(ci);
            return string.Format(NumberWithSeparatorRegexFormatString, separatorStr);
        }

        private static string GetSeparatorStringForRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return CleanRegexChars(ci.NumberFormat.NumberDecimalSeparator);
        }

        private static string GetNegativeSignStringForRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return CleanRegexChars(ci.NumberFormat.NegativeSign);
        }

        /// <summary>
        /// Only '.' is escaped, so a "." separator becomes "\." while "," passes through unchanged.
        /// </summary>
        private static string CleanRegexChars(string sep)
        {
            var ret = string.Empty;
            foreach (var c in sep.ToCharArray())
                if (c == '.')
                    ret += @"\" + c;
                else
                    ret += c;
            return ret;
        }

        /// <summary>
        /// Null or whitespace text is returned untouched. Otherwise the text is trimmed, and a
        /// fraction made only of zeros after a single separator is dropped, so "12,00" becomes "12"
        /// while "12,50" is kept. The sign is then removed, leading zeros are stripped and the sign
        /// is put back, so "-007" becomes "-7".
        /// </summary>
        public static string ClearIntegralNumberText(this string text, CultureInfo ci)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            text = text.Trim();
            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var inputs = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
                // Fewer than three parts means exactly one separator; text with two or more
                // separators keeps its fraction.
                if (inputs.Length < 3)
                    if (inputs[1].ToCharArray().All(x => x.Equals('0')))
                        text = inputs[0];
            }


            var isNegative = false;
            if (text.StartsWith(ci.NumberFormat.NegativeSign))
            {
                text = text.Substring(ci.NumberFormat.NegativeSign.Length);
                isNegative = true;
            }

            // The loop stops at one character, so "000" becomes "0" rather than an empty string.
            if (text.Length > 0)
                while (text[0] == '0' && text.Length > 1)
                    text = text.Substring(1);

            if (isNegative)
                text = ci.NumberFormat.NegativeSign + text;

            return text;
        }

        /// <summary>
        /// Text with more than one separator is returned as is, without trimming. Otherwise the
        /// integer part goes through ClearIntegralNumberText and the fraction loses trailing zeros
        /// and is padded to two digits, so "0012,500" becomes "12,50", "7" becomes "7,00" and ",5"
        /// becomes ",50".
        /// </summary>
        public static string ClearFloatingNumberText(this string text, CultureInfo ci)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var counts = text.IndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            var countl = text.LastIndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);

            if (counts != countl)
                return text;

            text = text.Trim();
            var splits = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
            text = string.Empty;
            // "00" is the fraction used when the text has no separator at all.
            var frag = "00";

            if (splits.Length > 0)
                text += ClearIntegralNumberText(splits[0], ci);

            if (splits.Length > 1)
            {
                frag = splits[1];
                while (frag.Length > 0 && frag[frag.Length - 1] == '0')
                    frag = frag.Substring(0, frag.Length - 1);

                if (frag.Length < 1)
                    frag += "0";
                if (frag.Length < 2)
                    frag += "0";
            }

            text += ci.NumberFormat.NumberDecimalSeparator;
            text += frag;
            return text;
        }

        /// <summary>
        /// Trailing zeros are cut from the end of the whole text and the fraction is then padded
        /// back to two digits, so "1,500" becomes "1,50" and "1,000" becomes "1,00". Text made only
        /// of zeros is cut to an empty string and then padded to "00".
        /// </summary>
        public static string ClearFloatingPointNumberInFragment(this string text, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (text == null)
                return text;

            var firstBlank = 0;
            for (var i = text.Length - 1; i >= 0; i--)
                if (text[i] != '0')
                {
                    firstBlank = i + 1;
                    break;
                }

            if (firstBlank < 0)
                firstBlank = 0;

            text = text.Substring(0, firstBlank);

            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var wholenum = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator},
                    StringSplitOptions.None);

                var frag = wholenum.Last();
                if (frag.Length < 1)
                    text += "0";
                if (frag.Length < 2)
                    text += "0";
            }
            else
            {
                if (text.Length < 1)
                    text += "0";
                if (text.Length < 2)
                    text += "0";
            }


            return text;
        }

        /// <summary>
        /// Null or whitespace text or regex count as not illegal. Otherwise the text is illegal
        /// when the pattern does not match, and the ^ and $ anchors in the patterns here make that
        /// a whole-string check.
        /// </summary>
        public static bool HasIllegalSignRegex(this string text, string regex)
        {
            if (string.IsNullOrWhiteSpace(text) || string.IsNullOrWhiteSpace(regex))
                return false;

            return !Regex.IsMatch(text, regex);
        }
    }
}
