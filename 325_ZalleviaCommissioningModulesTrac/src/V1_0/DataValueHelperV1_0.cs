/*
 * Converts trace data values to and from hexadecimal strings for the version 1.0 export format.
 * GetValueAsHexString looks at the runtime type of an IDataValue's boxed Value and hands it to the
 * GetValueAsHexString overload for that primitive type. GetValueFromHexString goes the other way:
 * it drops an optional "0x" or "#" prefix and then parses the rest for the requested type. Float
 * and double are read as raw IEEE 754 bit patterns. A parse failure is written to the console and
 * returns null instead of throwing.
 */
using System;
using System.Linq;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0
{
    public static partial class DataValueHelperV1_0
    {
        public static string GetValueAsHexString(Interfaces.IDataValue dataValue)
        {
            // Any type not listed, including a null Value, falls through to null; a null dataValue
            // itself throws before the switch runs.
            return dataValue.Value switch
            {
                bool v => GetValueAsHexString(v),
                byte v => GetValueAsHexString(v),
                sbyte v => GetValueAsHexString(v),
                short v => GetValueAsHexString(v),
                ushort v => GetValueAsHexString(v),
                int v => GetValueAsHexString(v),
                uint v => GetValueAsHexString(v),
                long v => GetValueAsHexString(v),
                ulong v => GetValueAsHexString(v),
                float v => GetValueAsHexString(v),
                double v => GetValueAsHexString(v),
                _ => null
            };
        }

        public static TType GetValueFromHexString<TType>(string value)
        {
            // Unboxes whatever the non-generic overload returns, so a null result (unsupported
            // type or failed parse) throws here when TType is a value type.
            return (TType)GetValueFromHexString(value, typeof(TType));
        }

        public static object GetValueFromHexString(string value, Type valueType)
        {
            // The try covers prefix handling too, so a null value (StartsWith throws) and bad hex
            // (FormatException, OverflowException) both end in the catch and yield null.
            try
            {
                var tempValue = value;

                // The prefix check is case-sensitive and at most one prefix is removed.
                if (value.StartsWith("0x"))
                {
                    tempValue = value.Substring(2);
                }
                else if (value.StartsWith("#"))
                {
                    tempValue = value.Substring(1);
                }

                if (valueType == typeof(bool))
                {
                    // Splits the string into two-character byte pairs and looks only at the first
                    // byte: "0x0100" gives true and "00FF" gives false. An empty string gives
                    // false through FirstOrDefault. An odd-length string such as "1" makes
                    // Substring(0, 2) throw, so the result is null.
                    return Enumerable.Range(0, tempValue.Length)
                        .Where(x => x % 2 == 0)
                        .Select(x => Convert.ToByte(tempValue.Substring(x, 2), 16))
                        .ToArray()
                        .FirstOrDefault() > 0;
                }

                if (valueType == typeof(byte))
                {
                    return Convert.ToByte(tempValue, 16);
                }

                if (valueType == typeof(sbyte))
                {
                    // Base-16 parsing of signed types reads the digits as two's complement, so
                    // "FF" becomes -1 here, and the same holds for the wider signed types below.
                    return Convert.ToSByte(tempValue, 16);
                }

                if (valueType == typeof(short))
                {
                    return Convert.ToInt16(tempValue, 16);
                }

                if (valueType == typeof(ushort))
                {
                    return Convert.ToUInt16(tempValue, 16);
                }

                if (valueType == typeof(int))
                {
                    return Convert.ToInt32(tempValue, 16);
                }

                if (valueType == typeof(uint))
                {
                    return Convert.ToUInt32(tempValue, 16);
                }

                if (valueType == typeof(long))
                {
                    return Convert.ToInt64(tempValue, 16);
                }

                if (valueType == typeof(ulong))
                {
                    return Convert.ToUInt64(tempValue, 16);
                }

                if (valueType == typeof(float))
                {
                    // The hex is taken as the float's bit pattern, e.g. "3F800000" becomes 1.0f.
                    // GetBytes and ToSingle share the machine byte order, so the bits are
                    // reinterpreted unchanged.
                    return BitConverter.ToSingle(BitConverter.GetBytes(Convert.ToUInt32(tempValue, 16)), 0);
                }

                if (valueType == typeof(double))
                {
                    // Same bit reinterpretation for 64 bits, e.g. "3FF0000000000000" becomes 1.0.
                    return BitConverter.ToDouble(BitConverter.GetBytes(Convert.ToUInt64(tempValue, 16)), 0);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; callers see just the null returned below.
                Console.WriteLine(ex);
            }
            // Reached for any valueType not handled above and after any caught exception.
            return null;
        }
    }
}
