// The parsing of a number's text from the version 1.1 CSV files and from the copy/paste handler of the drives logic
// (066), which write numbers as "0x" and the big-endian hex of the value's bytes, as the knowledge classes'
// ValueToHexString gives it. Text without the "0x" prefix is read as an invariant decimal number.
using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public static class ParseValueTextHelper1_1
    {
        public static byte ParseNumericByteTextValue(this string text) => Parse(text, b => b[0], byte.Parse);

        public static sbyte ParseNumericSByteTextValue(this string text) => Parse(text, b => unchecked((sbyte)b[0]), sbyte.Parse);

        public static short ParseNumericShortTextValue(this string text) => Parse(text, b => BitConverter.ToInt16(b, 0), short.Parse);

        public static ushort ParseNumericUShortTextValue(this string text) => Parse(text, b => BitConverter.ToUInt16(b, 0), ushort.Parse);

        public static int ParseNumericIntTextValue(this string text) => Parse(text, b => BitConverter.ToInt32(b, 0), int.Parse);

        public static uint ParseNumericUIntTextValue(this string text) => Parse(text, b => BitConverter.ToUInt32(b, 0), uint.Parse);

        public static long ParseNumericLongTextValue(this string text) => Parse(text, b => BitConverter.ToInt64(b, 0), long.Parse);

        public static ulong ParseNumericULongTextValue(this string text) => Parse(text, b => BitConverter.ToUInt64(b, 0), ulong.Parse);

        public static float ParseNumericFloatTextValue(this string text) => Parse(text, b => BitConverter.ToSingle(b, 0), float.Parse);

        public static double ParseNumericDoubleTextValue(this string text) => Parse(text, b => BitConverter.ToDouble(b, 0), double.Parse);

        private static T Parse<T>(string text, Func<byte[], T> fromBytes, Func<string, NumberStyles, IFormatProvider, T> parse)
        {
            text = text?.Trim() ?? throw new ArgumentNullException(nameof(text));
            if (!text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return parse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
            }

            var hex = text.Substring(2);
            var size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            hex = hex.PadLeft(size * 2, '0');
            var bigEndian = Enumerable.Range(0, size).Select(i => Convert.ToByte(hex.Substring(hex.Length - (size - i) * 2, 2), 16)).ToArray();
            return fromBytes(bigEndian.Reverse().ToArray());
        }
    }
}
