// The process data value conversion of the CPX-AP plug-in's channels.
using System;
using System.Collections;
using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Common
{
    /// <summary>
    /// Converts a channel's little-endian value bytes to display text and display text back to bits.
    /// </summary>
    public static class ValueConverter
    {
        /// <summary>
        /// Text of the value held in <paramref name="bytes"/> as <paramref name="type"/>; a factor other
        /// than 1 scales numeric values. No bytes give an empty text.
        /// </summary>
        public static string ConvertValueBytes(byte[] bytes, Type type, float factor = 1)
        {
            if (bytes == null || bytes.Length == 0 || type == null)
            {
                return string.Empty;
            }

            if (type == typeof(bool))
            {
                return ((bytes[0] & 1) != 0).ToString();
            }

            if (type == typeof(string))
            {
                return System.Text.Encoding.ASCII.GetString(bytes).TrimEnd('\0');
            }

            var buffer = new byte[8];
            Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length));
            double value;
            if (type == typeof(byte)) value = buffer[0];
            else if (type == typeof(sbyte)) value = (sbyte)buffer[0];
            else if (type == typeof(short)) value = BitConverter.ToInt16(buffer, 0);
            else if (type == typeof(ushort)) value = BitConverter.ToUInt16(buffer, 0);
            else if (type == typeof(int)) value = BitConverter.ToInt32(buffer, 0);
            else if (type == typeof(uint)) value = BitConverter.ToUInt32(buffer, 0);
            else if (type == typeof(long)) value = BitConverter.ToInt64(buffer, 0);
            else if (type == typeof(ulong)) value = BitConverter.ToUInt64(buffer, 0);
            else if (type == typeof(float)) value = BitConverter.ToSingle(buffer, 0);
            else if (type == typeof(double)) value = BitConverter.ToDouble(buffer, 0);
            else return BitConverter.ToString(bytes);

            return Math.Abs(factor - 1) < float.Epsilon
                ? value.ToString(CultureInfo.InvariantCulture)
                : (value * factor).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Bits of <paramref name="text"/> parsed as <paramref name="type"/> (one bit for a boolean).
        /// </summary>
        public static BitArray ConvertToValueBytes(string text, Type type)
        {
            if (type == typeof(bool))
            {
                return new BitArray(new[] { text == "1" || bool.Parse(text) });
            }

            var c = CultureInfo.InvariantCulture;
            byte[] bytes;
            if (type == typeof(byte)) bytes = new[] { byte.Parse(text, c) };
            else if (type == typeof(sbyte)) bytes = new[] { (byte)sbyte.Parse(text, c) };
            else if (type == typeof(short)) bytes = BitConverter.GetBytes(short.Parse(text, c));
            else if (type == typeof(ushort)) bytes = BitConverter.GetBytes(ushort.Parse(text, c));
            else if (type == typeof(int)) bytes = BitConverter.GetBytes(int.Parse(text, c));
            else if (type == typeof(uint)) bytes = BitConverter.GetBytes(uint.Parse(text, c));
            else if (type == typeof(long)) bytes = BitConverter.GetBytes(long.Parse(text, c));
            else if (type == typeof(ulong)) bytes = BitConverter.GetBytes(ulong.Parse(text, c));
            else if (type == typeof(float)) bytes = BitConverter.GetBytes(float.Parse(text, c));
            else if (type == typeof(double)) bytes = BitConverter.GetBytes(double.Parse(text, c));
            else if (type == typeof(string)) bytes = System.Text.Encoding.ASCII.GetBytes(text ?? string.Empty);
            else throw new NotSupportedException($"Data type {type} is not supported.");

            return new BitArray(bytes);
        }
    }
}
