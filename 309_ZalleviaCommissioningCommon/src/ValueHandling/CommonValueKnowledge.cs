using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Extensions;

namespace Zallevia.Commissioning.Common.ValueHandling
{
    public static class CommonValueKnowledge
    {
        public const string NumberRegex = @"^[0-9]*$"; // Matches positive integral numbers
        private const string NumberWithMinusRegex = @"^({0})?[0-9]*$"; // Matches positive and negative integral numbers
        private const string NumberWithSeparatorRegex = @"^[0-9]*(({0})[0-9]*)?$"; // Matches positive floating point numbers
        private const string NumberWithMinusAndSeparatorRegex = @"^({1})?[0-9]*(({0})[0-9]*)?$"; // Matches positive and negative floating point numbers

        public static string GetNumberWithMinusRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var negativeSign = GetNegativeSignStringForRegex(ci);
            return string.Format(ci, NumberWithMinusRegex, negativeSign);
        }

        public static string GetNumberWithSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var seperator = GetSeparatorStringForRegex(ci);
            return string.Format(ci, NumberWithSeparatorRegex, seperator);
        }

        public static string GetNumberWithMinusAndSeparatorRegex(CultureInfo ci)
        {
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var seperator = GetSeparatorStringForRegex(ci);
            var negativeSign = GetNegativeSignStringForRegex(ci);

            return string.Format(ci, NumberWithMinusAndSeparatorRegex, seperator, negativeSign);
        }

        public static CultureInfo GetCleanCurrentCultureInfo()
        {
            return CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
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

        private static string CleanRegexChars(string sep)
        {
            var sepNew = string.Empty;
            foreach (char c in sep.ToCharArray())
            {
                if (c == '.')
                {
                    sepNew += @"\" + c.ToString();
                }
                else
                {
                    sepNew += c.ToString();
                }
            }

            return sepNew;
        }

        /// <summary>
        /// Repair the String with the NumberFormat-Settings of the given culture. 
        /// <para></para>
        /// Removes leading 0-digits and surrounding white spaces if available.
        /// Removes a fractional part that consists of zeros only.
        /// Does not remove the '-'-Symbol from "-000001".
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ci">suggested 'CultureInfo.CurrentCulture' or 'CultureInfo.InvariantCulture'</param>
        /// <returns>Repaired string or input string if null, empty or white space.</returns>
        public static string ClearIntegerNumberText(string text, CultureInfo ci)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            text = text.Trim();
            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var parts = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
                if (parts.Length < 3)
                {
                    if (parts[1].ToCharArray().All(x => x.Equals('0')))
                    {
                        text = parts[0];
                    }
                }
            }

            bool negativeFound = false;
            if (text.StartsWith(ci.NumberFormat.NegativeSign, StringComparison.CurrentCulture))
            {
                text = text.Substring(ci.NumberFormat.NegativeSign.Length);
                negativeFound = true;
            }

            if (text.Length > 0)
                while (text[0] == '0' && text.Length > 1)
                {
                    text = text.Substring(1);
                }

            if (negativeFound)
            {
                text = ci.NumberFormat.NegativeSign + text;
            }

            return text;
        }

        /// <summary>
        /// Repair the String with the NumberFormat-Settings of the given culture.
        /// <para></para>
        /// Removes leading 0-digits of the integral part, trailing 0-digits of the fractional part and surrounding white spaces if available.
        /// Does not remove the '-'-Symbol from "-000001.0".
        /// <para></para>
        /// If any separator is missing, it will also be added.
        /// </summary>
        /// <param name="text">String to repair</param>
        /// <param name="ci">suggested 'CultureInfo.CurrentCulture' or 'CultureInfo.InvariantCulture'</param>
        /// <returns>Repaired string or input string if null, empty, white space.
        /// <br></br> Returns input string if multiple separators are found.</returns>
        public static string ClearFloatingNumberText(string text, CultureInfo ci)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var firstIndex = text.IndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            var lastIndex = text.LastIndexOf(ci.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            if (firstIndex != lastIndex)
            {
                return text;
            }

            text = text.Trim();

            var parts = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);

            text = string.Empty;
            var commaValue = "00";
            if (parts.Length > 0)
            {
                text += ClearIntegerNumberText(parts[0], ci);
            }

            if (parts.Length > 1)
            {
                commaValue = parts[1];
                while ((commaValue.Length > 0) && (commaValue[commaValue.Length - 1] == '0'))
                {
                    commaValue = commaValue.Substring(0, commaValue.Length - 1);
                }

                if (commaValue.Length < 1)
                {
                    commaValue += "0";
                }

                if (commaValue.Length < 2)
                {
                    commaValue += "0";
                }
            }

            text += ci.NumberFormat.NumberDecimalSeparator;
            text += commaValue;

            return text;
        }

        public static string ClearFloatingPointNumberInFragment(this string text, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (text == null)
            {
                return null;
            }

            //Remove trailing zero digits
            var index = 0;
            for (var i = text.Length - 1; i >= 0; i--)
            {
                if (text[i] != '0')
                {
                    index = i + 1;
                    break;
                }
            }

            if (index < 0)
            {
                index = 0;
            }

            text = text.Substring(0, index);


            //Fill digits of the fractional part to 2, if the text contains a floating point number
            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var fraction = text.Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None).Last();
                if (fraction.Length < 1)
                {
                    text += "0";
                }

                if (fraction.Length < 2)
                {
                    text += "0";
                }
            }
            else
            {
                //Fill the text with zeros to at least two digits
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
        /// Checks if the input text has illegal signs by using a regex.
        /// </summary>
        /// <param name="text">Text to check</param>
        /// <param name="regex">Regex to user. Suggested: <see cref="CommonValueKnowledge.NumberRegex"/>,
        ///         <see cref="CommonValueKnowledge.GetNumberWithSeparatorRegex"/>, 
        ///         <see cref="CommonValueKnowledge.GetNumberWithMinusRegex"/>,
        ///         <see cref="CommonValueKnowledge.GetNumberWithMinusAndSeparatorRegex"/></param>
        /// <returns>True, if the text has illegal signs. False, if the text is valid or the text or regex is null, empty or white space.</returns>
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
