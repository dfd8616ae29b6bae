using System;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    /// <summary>
    /// The text form of a number in the saved files: "0x" and the hexadecimal digits of the value's bytes, highest byte
    /// first (as the data type knowledges write them, ValueToHexString), or a plain invariant number (enumeration indexes).
    /// </summary>
    // The parameter data of the saved, online and copy/paste files write "0x" + ValueInHexText and read the values back
    // through these methods.
    public static class ParameterOverviewFileSerializerFormatV1
    {
        public const string HexValuePrefix = "0x";
    }

    /// <summary>
    /// Reads the values of the saved files back (see <see cref="ParameterOverviewFileSerializerFormatV1"/>).
    /// </summary>
    // A text that is neither throws (FormatException), which the callers report as a parameter that could not be loaded.
    public static class ParameterSavedHexValueInterpreterV1
    {
        public static byte ParseNumericByteTextValue(this string text) => IsHex(text) ? ToBytes(text, 1)[0] : byte.Parse(text, CultureInfo.InvariantCulture);

        public static sbyte ParseNumericSByteTextValue(this string text) => IsHex(text) ? unchecked((sbyte)ToBytes(text, 1)[0]) : sbyte.Parse(text, CultureInfo.InvariantCulture);

        public static short ParseNumericShortTextValue(this string text) => IsHex(text) ? BitConverter.ToInt16(ToBytes(text, 2), 0) : short.Parse(text, CultureInfo.InvariantCulture);

        public static ushort ParseNumericUShortTextValue(this string text) => IsHex(text) ? BitConverter.ToUInt16(ToBytes(text, 2), 0) : ushort.Parse(text, CultureInfo.InvariantCulture);

        public static int ParseNumericIntTextValue(this string text) => IsHex(text) ? BitConverter.ToInt32(ToBytes(text, 4), 0) : int.Parse(text, CultureInfo.InvariantCulture);

        public static uint ParseNumericUIntTextValue(this string text) => IsHex(text) ? BitConverter.ToUInt32(ToBytes(text, 4), 0) : uint.Parse(text, CultureInfo.InvariantCulture);

        public static long ParseNumericLongTextValue(this string text) => IsHex(text) ? BitConverter.ToInt64(ToBytes(text, 8), 0) : long.Parse(text, CultureInfo.InvariantCulture);

        public static ulong ParseNumericULongTextValue(this string text) => IsHex(text) ? BitConverter.ToUInt64(ToBytes(text, 8), 0) : ulong.Parse(text, CultureInfo.InvariantCulture);

        public static float ParseNumericFloatTextValue(this string text) => IsHex(text) ? BitConverter.ToSingle(ToBytes(text, 4), 0) : float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

        public static double ParseNumericDoubleTextValue(this string text) => IsHex(text) ? BitConverter.ToDouble(ToBytes(text, 8), 0) : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// A hexadecimal text is read as an unsigned number.
        /// </summary>
        public static BigInteger ParseNumericBigIntegerTextValue(this string text)
        {
            if (!IsHex(text))
            {
                return BigInteger.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            var bytes = HexDigitsToBytes(text);
            return new BigInteger(bytes.Reverse().Concat(new byte[] { 0 }).ToArray());
        }

        /// <summary>
        /// The bytes in the order the byte array knowledge keeps them (the text shows the last byte first).
        /// </summary>
        public static byte[] ParseNumericByteArrayTextValue(this string text)
        {
            return HexDigitsToBytes(IsHex(text) ? text : ParameterOverviewFileSerializerFormatV1.HexValuePrefix + text).Reverse().ToArray();
        }

        private static bool IsHex(string text) => text?.Trim().StartsWith(ParameterOverviewFileSerializerFormatV1.HexValuePrefix, StringComparison.OrdinalIgnoreCase) == true;

        private static byte[] HexDigitsToBytes(string text)
        {
            var digits = text.Trim().Substring(ParameterOverviewFileSerializerFormatV1.HexValuePrefix.Length);
            if (digits.Length % 2 != 0)
            {
                digits = "0" + digits;
            }

            return Enumerable.Range(0, digits.Length / 2)
                .Select(i => byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                .ToArray();
        }

        /// <summary>
        /// The value's bytes (highest first in the text) in the machine's order for BitConverter, padded or cut to the size
        /// of the type.
        /// </summary>
        private static byte[] ToBytes(string text, int size)
        {
            var bigEndian = HexDigitsToBytes(text);
            if (bigEndian.Length > size)
            {
                bigEndian = bigEndian.Skip(bigEndian.Length - size).ToArray();
            }
            else if (bigEndian.Length < size)
            {
                bigEndian = new byte[size - bigEndian.Length].Concat(bigEndian).ToArray();
            }

            return BitConverter.IsLittleEndian ? bigEndian.Reverse().ToArray() : bigEndian;
        }
    }
}
