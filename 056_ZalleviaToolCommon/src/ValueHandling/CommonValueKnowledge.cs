/*
 * Builds culture-aware regular expressions for number input and normalizes number text. Every
 * method first passes the culture through GetNonConflictingCultureInfoInNumberFormatInfo and reads
 * the decimal separator and negative sign from the result. This lets patterns and cleanup agree on
 * the same symbols. The regex builders fill the templates with those symbols after escaping dots.
 * The Clear methods trim redundant zeros, and the floating variants pad the fraction to at least
 * two digits.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Tool.Common.Extensions;

namespace Zallevia.Tool.Common.ValueHandling
{
    public static class CommonValueKnowledge
    {
        public const string NumberRegex = "^[0-9]*$";
        /// <summary>
        /// {0} is the negative sign; with "-" the pattern accepts "-12" and "12", and also "-" or
        /// an empty string, because every part is optional.
        /// </summary>
        public const string NumberWithMinusRegex = "^({0})?[0-9]*$";
        private const string NumberWithSeparatorRegex = "^[0-9]*(({0})[0-9]*)?$";
        /// <summary>
        /// {0} is the decimal separator and {1} the negative sign; with "." and "-" the result is
        /// ^(-)?[0-9]*((\.)[0-9]*)?$.
        /// </summary>
        private const string NumberWithMinusAndSeparatorRegex = "^({1})?[0-9]*(({0})[0-9]*)?$";

        public static string GetNumberWithMinusRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var minus = GetNegativeSignStringForRegex(ci);

            return string.Format(ci, NumberWithMinusRegex, minus);
        }

        public static string GetNumberWithMinusAndSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var sep = GetSeparatorStringForRegex(ci);
            var minus = GetNegativeSignStringForRegex(ci);

            return string.Format(ci, NumberWithMinusAndSeparatorRegex, sep, minus);
        }

        /// <summary>
        /// Returns the current culture after the same adjustment the regex builders apply.
        /// </summary>
        public static CultureInfo GetCleanCurrentCultureInfo()
        {
            var ci = CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            return ci;
        }

        public static string GetNumberWithSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var sep = GetSeparatorStringForRegex(ci);

            return string.Format(ci, NumberWithSeparatorRegex, sep);
        }

        private static string GetSeparatorStringForRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var separator = ci.NumberFormat.NumberDecimalSeparator;
            var clean = CleanRegexChars(separator);

            return clean;
        }
        private static string GetNegativeSignStringForRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var separator = ci.NumberFormat.NegativeSign;
            var clean = CleanRegexChars(separator);

            return clean;
        }

        /// <summary>
        /// Only '.' is escaped with a backslash, so "." becomes "\." and a sign such as "-" is
        /// copied unchanged.
        /// </summary>
        private static string CleanRegexChars(string sep)
        {
            var clean = string.Empty;

            var chars = sep.ToCharArray();
            foreach (var character in chars)
            {
                if (character.Equals('.'))
                {
                    clean = $"{clean}\\{character.ToString()}";
                }
                else
                {
                    clean += character.ToString();
                }
            }
            return clean;
        }

        /// <summary>
        /// Returns null, empty or whitespace text unchanged; otherwise it trims the text, drops an
        /// all-zero fraction, removes leading zeros and keeps the negative sign. With "." and "-",
        /// " -007.00 " becomes "-7".
        /// </summary>
        public static string ClearIntegralNumberText(string text, CultureInfo ci)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            text = text.Trim();

            //remove double zero after floating operater
            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var splittedText = text.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

                // Drops the separator only if it appears once and nothing but zeros follow it,
                // including an empty fraction, so "5." becomes "5"; "1.50" is kept.
                if (splittedText.Length < 3 && splittedText[1].ToCharArray().All(x => x.Equals('0')))
                {
                    text = splittedText[0];
                }
            }

            var isNegative = false;
            // The sign is taken off before the zeros are stripped, so "-007" is handled as "007",
            // and it is put back at the end.
            if (text.StartsWith(ci.NumberFormat.NegativeSign, StringComparison.CurrentCulture))
            {
                text = text.Substring(ci.NumberFormat.NegativeSign.Length);
                isNegative = true;
            }

            if (text.Length > 0)
            {
                //remove double zero in front
                for (; text[0] == '0' && text.Length > 1; text = text.Substring(1))
                { }
            }

            if (isNegative)
            {
                text = ci.NumberFormat.NegativeSign + text;
            }

            return text;
        }

        /// <summary>
        /// Text with two or more separators is returned as it was, untrimmed. Otherwise the
        /// integral part goes through ClearIntegralNumberText, and the fraction loses trailing
        /// zeros and is padded to at least two digits. So "0012.5000" becomes "12.50", "3" becomes
        /// "3.00" and ".5" becomes ".50".
        /// </summary>
        public static string ClearFloatingNumberText(string text, CultureInfo ci)
        {

            //value is null or white space
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            //value has more than one decimal separator
            var indexFirst = text.IndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            var indexSecond = text.LastIndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            // IndexOf and LastIndexOf agree both when there is one separator and when there is
            // none, because both return -1 in that case.
            if (!indexFirst.Equals(indexSecond))
            {
                //value not parsable
                return text;
            }


            text = text.Trim();

            var splittedText = text.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

            text = string.Empty;
            var textAfterDec = "00";

            if (splittedText.Length != 0)
            {
                text += ClearIntegralNumberText(splittedText[0], ci);
            }

            if (splittedText.Length > 1)
            {
                textAfterDec = splittedText[1];

                //remove double zero behind
                for (; textAfterDec.Length > 0 && textAfterDec[textAfterDec.Length - 1] == '0'; textAfterDec = textAfterDec.Substring(0, textAfterDec.Length - 1))
                {
                }

                if (textAfterDec.Length < 1)
                {
                    textAfterDec += "0";
                }

                if (textAfterDec.Length < 2)
                {
                    textAfterDec += "0";
                }
            }

            text += ci.NumberFormat.NumberDecimalSeparator;
            text += textAfterDec;

            return text;
        }

        /// <summary>
        /// Trims trailing '0' characters from the whole fragment, then pads it. With a separator,
        /// the part after the last separator is padded to two digits; without one, the text is
        /// padded to at least two characters. With ".", "1.500" becomes "1.50", "2.000" becomes
        /// "2.00" and "000" becomes "00".
        /// </summary>
        public static string ClearFloatingPointNumberInFragment(string text, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (text == null)
            {
                return null;
            }

            var indexToCut = 0;
            // If every character is '0' or the text is empty, indexToCut stays 0 and the text
            // becomes empty before padding.
            for (var i = text.Length - 1; i >= 0; i--)
            {
                var c = text[i];
                if (c != '0')
                {
                    indexToCut = i + 1;
                    break;
                }
            }

            if (indexToCut<0)
            {
                indexToCut = 0;
            }

            text = text.Substring(0, indexToCut);

            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var splittedText = text.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
                var textAfterSeparator = splittedText.Last();
                if (textAfterSeparator.Length < 1)
                {
                    text += "0";
                }

                if (textAfterSeparator.Length < 2)
                {
                    text += "0";
                }
            }
            else
            {
                if (text.Length < 1)
                {
                    text += "0";
                }

                if (text.Length < 2)
                {
                    text += "0";
                }
            }

            return text;
        }

        /// <summary>
        /// Returns true when the text fails to match the pattern; an empty or whitespace text or
        /// pattern counts as having no illegal signs.
        /// </summary>
        public static bool HasIllegalSignRegex(string text, string regex)
        {
            if (string.IsNullOrWhiteSpace(text) || string.IsNullOrWhiteSpace(regex))
            {
                return false;
            }

            return !Regex.IsMatch(text, regex);
        }
    }
}
