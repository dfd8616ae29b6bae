/*
 * Normalizes filter text for integer IDs and parses it into a requested type according to a .NET
 * numeric format string. CleanIntegerNumericStringValue strips the current culture's positive sign
 * and leading zeros, keeping a single "0" and reattaching a negative sign. ParseValue cleans the
 * text first, then calls the matching integral TryParse using invariant culture and number styles
 * chosen by the format's first letter. Strings are returned as they stand. Other types go through
 * Convert.ChangeType, and any failure becomes (false, null).
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Zallevia.ProductDefinition.UI.WPF.Helpers
{
    public static class IdTupleFilterHelper
    {
        /// <summary>
        /// Bare hex digits only; a "0x" prefix, a sign or whitespace does not match.
        /// </summary>
        private const string HexPattern = @"^[0-9A-Fa-f]+$";
        /// <summary>
        /// Allows one literal leading '-' followed only by digits; decimal points and separators do
        /// not match.
        /// </summary>
        private const string NumericPattern = @"^[-]?\d+$";

        public static string CleanIntegerNumericStringValue(string input, string format = null)
        {
            // Null, empty and whitespace-only input is returned unchanged.
            if (string.IsNullOrWhiteSpace(input))
            {
                return input;
            }

            // Ignore/remove the positive sign
            if (input.StartsWith(CultureInfo.CurrentCulture.NumberFormat.PositiveSign))
            {
                // Example: "+0042" becomes "0042" before the checks below.
                input = input.Substring(CultureInfo.CurrentCulture.NumberFormat.PositiveSign.Length);
            }

            // The hex branch needs a format starting with X or x and all-hex input. Example:
            // "00ff" with "X4" gives "ff". A match taking over 100 ms throws
            // RegexMatchTimeoutException.
            if (GetNumberStylesForFormatString(format) == NumberStyles.HexNumber
                && Regex.IsMatch(input, HexPattern, RegexOptions.None, TimeSpan.FromMilliseconds(100)))
            {
                var cleanedHexValue = input.Trim().TrimStart('0');

                if (cleanedHexValue == string.Empty)
                {
                    // All zeros, such as "000", trim to empty and are turned back into "0".
                    cleanedHexValue = "0";
                }

                return cleanedHexValue;
            }

            // Example: "-007" sets isNegative, trims to "7" and returns "-7"; "-000" returns "-0".
            if (Regex.IsMatch(input, NumericPattern, RegexOptions.None, TimeSpan.FromMilliseconds(100)))
            {
                var isNegative = false;

                // Ignore/remove the negative sign
                if (input.StartsWith(CultureInfo.CurrentCulture.NumberFormat.NegativeSign))
                {
                    isNegative = true;
                    input = input.Substring(CultureInfo.CurrentCulture.NumberFormat.NegativeSign.Length);
                }

                var cleanedDecValue = input.Trim().TrimStart('0');

                if (cleanedDecValue == string.Empty)
                {
                    cleanedDecValue = "0";
                }

                if (isNegative)
                {
                    return CultureInfo.CurrentCulture.NumberFormat.NegativeSign + cleanedDecValue;
                }

                return cleanedDecValue;
            }

            // Non-integer text such as "1.5" or "0x1F" comes back unchanged apart from the removed
            // positive sign.
            return input;
        }

        /// <summary>
        /// For integral types the value is the boxed TryParse output, which is 0 when parsing
        /// fails. Example: "ff" with format "X" and int gives (true, 255).
        /// </summary>
        public static (bool, object) ParseValue(string input, string format, Type type)
        {
            input = CleanIntegerNumericStringValue(input, format);

            if (type == typeof(int))
            {
                var result = int.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(uint))
            {
                // Negative text fails here instead of wrapping, so "-5" gives (false, 0u).
                var result = uint.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(byte))
            {
                var result = byte.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(sbyte))
            {
                var result = sbyte.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(long))
            {
                var result = long.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(ulong))
            {
                var result = ulong.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(short))
            {
                var result = short.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(ushort))
            {
                var result = ushort.TryParse(input, GetNumberStylesForFormatString(format), CultureInfo.InvariantCulture, out var outputValue);
                return (result, outputValue);
            }

            if (type == typeof(string))
            {
                // The cleaned text counts as success, so "007" comes back as "7".
                return (true, input);
            }

            // Guarded fallback
            try
            {
                // Used for types such as double or decimal. Any exception, including null input
                // for a value type, is turned into (false, null).
                var outputValue = Convert.ChangeType(input, type, CultureInfo.InvariantCulture);
                return (true, outputValue);
            }
            catch
            {
                return (false, null);
            }
        }

        /// <summary>
        /// From https://learn.microsoft.com/en-us/dotnet/api/system.globalization.numberstyles
        /// and https://learn.microsoft.com/en-us/dotnet/standard/base-types/formatting-types#formatting-type-arguments
        /// </summary>
        private static NumberStyles GetNumberStylesForFormatString(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                // Integer allows surrounding whitespace and a leading sign.
                return NumberStyles.Integer;
            }

            // Standard numeric format specifiers:
            // "C"urrency, "D"ecimal
            // "E"xponential/Scientific E, "F"ixed-point
            // "G"  general, "N"umeric
            // "P"ercent, "X" hex decimal
            switch (char.ToUpperInvariant(format[0]))
            {
                case 'X':       // "X"/"x" hex decimal
                    // HexNumber accepts hex digits and surrounding whitespace but no sign, so
                    // negative hex input fails.
                    return NumberStyles.HexNumber;

                case 'C':       // "C"urrency
                case 'N':       // standard "N"umeric
                case 'P':       // "P"ercent
                case 'F':       // "F"ixed-point
                case 'E':       // "E"xponential/Scientific E
                case 'D':       // "D"ecimal
                case 'G':       // general
                    // Number adds thousands separators and a decimal point; with invariant culture
                    // "1,000" parses to 1000.
                    return NumberStyles.Number;
            }

            // Any other leading character, for example a custom format such as "0000", allows
            // every style, including currency symbols and exponents.
            return NumberStyles.Any;
        }
    }
}
