using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Common.ExtensionMethods
{
    public static class StringExtensions
    {
        #region String Conversions

        public static char[] ToCharacters(this string str)
        {
            return str.ToCharArray().ToArray();
        }

        public static byte[] ToBytes(this string str)
        {
            // ASCII encoding turns each non-ASCII character into a '?' byte.
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        ///     Returns TRUE if the string contains only numbers.
        /// </summary>
        /// <param name="str">String to check (required, no default).</param>
        /// <returns>TRUE if the string contains only numbers, FALSE if not.</returns>
        public static bool IsNumeric(this string str)
        {
            // An empty string fails, and a null string throws. \d also matches digits from other
            // scripts.
            return Regex.IsMatch(str, "^\\d+$");
        }

        public static int ToInt32(this string str)
        {
            // Only unsigned digit strings pass, so "-5" throws here. "99999999999" passes the
            // check, but Convert.ToInt32 then throws OverflowException.
            if (!str.IsNumeric())
            {
                throw new FormatException("String must contain a valid Int32 value.");
            }

            return Convert.ToInt32(str);
        }

        public static double ToDouble(this string str)
        {
            // Signed and fractional numbers such as "-1.5" pass here.
            double d;
            if (!double.TryParse(str, out d))
            {
                throw new FormatException("String must contain a valid double value.");
            }

            // TryParse and Convert both parse with the current culture, so a value that passes the
            // check converts the same way. The parsed d is discarded.
            return Convert.ToDouble(str);
        }

        public static decimal ToDecimal(this string str)
        {
            decimal m;
            if (!decimal.TryParse(str, out m))
            {
                throw new FormatException("String must contain a valid decimal value.");
            }

            return Convert.ToDecimal(str);
        }

        public static bool IsBoolean(this string str)
        {
            bool b;
            // bool.TryParse accepts only "true" or "false" and ignores case and surrounding
            // whitespace, so " TRUE " passes while "yes" and "1" fail.
            var result = bool.TryParse(str.ToLower(), out b);

            return result;
        }

        public static bool ToBoolean(this string str)
        {
            if (!str.IsBoolean())
            {
                throw new FormatException("String must contain a valid boolean.");
            }

            return bool.Parse(str.ToLower());
        }
        #endregion
    }
}
