/*
 * Converts raw IODD values and user-entered text into typed .NET values, and tests gradients for
 * power-of-ten scaling. GetTypedValue coerces an already parsed object to a boolean or integral
 * type. StringTryParseTo parses text according to an IDataTypeDefinition, covering numbers,
 * strings, enum entries and fixed-length byte arrays. ComputeDecimalPlaces counts how many decimal
 * shifts a gradient needs. The methods share no state and can be called in any order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    internal static class ConversionHelper
    {
        [SuppressMessage("ReSharper", "ExceptionNotDocumented", Justification = "BCL is known")]
        public static object GetTypedValue(object ioddValue, Type type)
        {
            // Each branch replaces a null input with the target type's zero or false before
            // converting, so null yields a typed default instead of failing. A value outside the
            // target range makes Convert throw; for example, 300 converted to byte raises
            // OverflowException.
            if (type == typeof(bool))
            {
                return Convert.ToBoolean(ioddValue ?? false);
            }
            if (type == typeof(byte))
            {
                return Convert.ToByte(ioddValue ?? (byte)0);
            }
            if (type == typeof(sbyte))
            {
                return Convert.ToSByte(ioddValue ?? (sbyte)0);
            }
            if (type == typeof(ushort))
            {
                return Convert.ToUInt16(ioddValue ?? (ushort)0);
            }
            if (type == typeof(short))
            {
                return Convert.ToInt16(ioddValue ?? (short)0);
            }
            if (type == typeof(uint))
            {
                return Convert.ToUInt32(ioddValue ?? (uint)0);
            }
            if (type == typeof(int))
            {
                return Convert.ToInt32(ioddValue ?? 0);
            }
            if (type == typeof(ulong))
            {
                return Convert.ToUInt64(ioddValue ?? (ulong)0);
            }
            if (type == typeof(long))
            {
                return Convert.ToInt64(ioddValue ?? (long)0);
            }

            // Types without a branch here, such as float, double or string, pass through
            // unchanged, including null.
            return ioddValue;
        }

        public static bool StringTryParseTo(this IDataTypeDefinition type, string text, out object? value)
        {
            // Boolean text accepts only the words True or False, ignoring case and surrounding
            // white space. On failure, value holds a boxed false rather than null, and the numeric
            // branches below behave the same way with zero.
            if (type.Type == typeof(bool))
            {
                bool result = bool.TryParse(text, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(byte))
            {
                // Numeric branches use NumberStyles.Any with the invariant culture, so a sign,
                // surrounding white space, thousands separators and a '.' decimal point are read
                // the same way whatever the current culture is.
                bool result = byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(sbyte))
            {
                bool result = sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(short))
            {
                bool result = short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(ushort))
            {
                bool result = ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(int))
            {
                bool result = int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(uint))
            {
                bool result = uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(long))
            {
                bool result = long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(ulong))
            {
                bool result = ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(float))
            {
                bool result = float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(double))
            {
                bool result = double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp);
                value = temp;
                return result;
            }
            // Any non-null text, including an empty string, is accepted unchanged.
            if (type.Type == typeof(string))
            {
                if (text is null)
                {
                    value = null;
                    return false;
                }
                value = text;
                return true;
            }
            // An enum definition reaches this branch only when its Type matched none of the checks
            // above. For a bool-based enum, 'true' or 'false' in any letter case selects the entry
            // with Index 1 or 0. Otherwise the text must equal an entry's Index written as text,
            // so '3' selects the entry with Index 3, and value becomes that entry object.
            if (type is IEnumDataTypeDefinition enumType)
            {
                bool isString = enumType.EnumEntryBaseDataTypeDefinition.Type == typeof(bool);
                bool match1 = string.Equals(text, bool.TrueString, StringComparison.CurrentCultureIgnoreCase);
                bool match2 = string.Equals(text, bool.FalseString, StringComparison.CurrentCultureIgnoreCase);
                if (isString && match1)
                {
                    value = enumType.EnumEntries.FirstOrDefault(x => x.Index == 1);
                    return value != null;
                }
                if (isString && match2)
                {
                    value = enumType.EnumEntries.FirstOrDefault(x => x.Index == 0);
                    return value != null;
                }

                value = enumType.EnumEntries.FirstOrDefault(x => Equals(x.Index.ToString(), text));
                return value != null;
            }
            if (type.Type == typeof(byte[]))
            {
                if (text is null)
                {
                    value = null;
                    return false;
                }

                // Removes every lowercase '0x' and every comma, so the rest is read as two-digit
                // hex pairs. With ByteCount 2, '0x12,0x34' becomes '1234' and yields the bytes
                // 0x12 and 0x34.
                text = text.Replace("0x", "").Replace(",", "");

                // Text whose digit count differs from twice ByteCount falls through to the final
                // false; short values are not zero-padded.
                if (text.Length == (type.ByteCount * 2))
                {
                    var bytes = new byte[type.ByteCount];
                    for (int j = 0; j < type.ByteCount; j++)
                    {
                        if (!byte.TryParse(text.Substring(j * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[j]))
                        {
                            value = null;
                            return false;
                        }
                    }

                    value = bytes;
                    return true;
                }
            }

            // Reached for unsupported types and for byte-array text of the wrong length.
            value = null;
            return false;
        }

        /// <summary>
        /// Check if a number has decimal places based on a "power of 10" conversion.
        /// </summary>
        public static bool ComputeDecimalPlaces(double gradient, out uint numberOfPlaces)
        {
            // numberOfPlaces keeps the count reached so far even when the method returns false.
            numberOfPlaces = 0;

            double absoluteValue = Math.Abs(gradient);

            // Zero is rejected up front, because the scaling loop below would never reach 1.
            if (absoluteValue == 0)
                return false;

            // Multiplies the magnitude by ten until it is at least 1, counting the shifts; 0.5
            // becomes 5 after one step.
            while (absoluteValue < 1)
            {
                absoluteValue *= 10;
                numberOfPlaces += 1;
            }

            // Only a magnitude that lands exactly on 1 counts. An input of 1 returns true with 0
            // places, while 0.5 (scaled to 5) and 2 both return false.
            if (absoluteValue > 1)
                return false;

            return true;
        }
    }
}
