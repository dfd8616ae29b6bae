/*
 * Holds a color as four byte channels and converts it to and from a packed 0xAARRGGBB number and
 * hex text such as "#AARRGGBB" or "#RRGGBB". The string constructor parses through
 * ConvertHexStringToByteArray, which returns bytes lowest-first. ToString writes them back
 * highest-first. Equality compares all four channels.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Zallevia.Tool.Common.Types
{
    public struct Color
    {
        public Color(byte a = 0xff, byte r = 0xff, byte g = 0xff, byte b = 0xff)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// GetBytes uses the machine's byte order; on little-endian hardware index 0 is the lowest
        /// byte, so 0x80FF0000 gives A=0x80, R=0xFF, G=0, B=0.
        /// </summary>
        public Color(uint hexCode)
        {
            byte[] data = BitConverter.GetBytes(hexCode);

            A = data[3];
            R = data[2];
            G = data[1];
            B = data[0];
        }

        public Color(string hexCode)
        {
            byte[] data = ConvertHexStringToByteArray(hexCode);

            // Three bytes carry no alpha, so the color is opaque; "102030" gives R=0x10, G=0x20,
            // B=0x30.
            if (data.Length == 3)
            {
                A = 0xff;
                R = data[2];
                G = data[1];
                B = data[0];
            }
            else
            {
                A = data[3];
                R = data[2];
                G = data[1];
                B = data[0];
            }
        }

        public static byte[] ConvertHexStringToByteArray(string hexText)
        {
            if (hexText.StartsWith("#"))
            {
                hexText = hexText.Substring(1);
            }

            if (hexText.Length > 8)
            {
                throw new ArgumentOutOfRangeException(string.Format("Max 8 chars. Your text {0} has {1} chars", hexText, hexText.Length));
            }

            if (hexText.Length < 5)
            {
                throw new ArgumentOutOfRangeException(string.Format("Min 6 chars. Your text {0} has {1} chars", hexText, hexText.Length));
            }

            if (!Regex.IsMatch(hexText, "^[0-9a-f]+$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentOutOfRangeException("Your hexadecimal text \"" + hexText + "\" has illegal chars");
            }

            // A leading zero keeps the digits in pairs, so "12345" becomes "012345".
            if (hexText.Length % 2 != 0)
            {
                hexText = "0" + hexText;
            }

            byte[] arr = new byte[hexText.Length / 2];

            // Pairs are read left to right but stored from the end, so "FF102030" yields {0x30,
            // 0x20, 0x10, 0xFF}, the indexes the constructor reads as B, G, R, A.
            for (int i = 0, j = arr.Length - 1; i < hexText.Length; i+=2, j--)
            {
                string subText = hexText.Substring(i, 2);

                arr[j] = byte.Parse(subText, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return arr;
        }

        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is Color color)
            {
                return color.A == A && color.R == R && color.G == G && color.B == B;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(A, R, G, B);
        }

        public override string ToString()
        {
            // Alpha is always written first, so a color parsed from "#102030" prints as
            // "#FF102030".
            return $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }

        public static bool operator ==(Color obj1, Color obj2)
        {
            // The static object.Equals boxes both values and reaches the override above.
            return Equals(obj1, obj2);
        }

        public static bool operator !=(Color obj1, Color obj2)
        {
            return !Equals(obj1, obj2);
        }

        public static implicit operator Color(string text) => new Color(text);

        public static explicit operator string(Color color) => color.ToString();

        public static implicit operator Color(uint number) => new Color(number);

        public static explicit operator uint(Color color)
        {
            // B comes first to match the layout the uint constructor reads, so on little-endian
            // hardware the two conversions round-trip.
            byte[] data = new[]
            {
                color.B, color.G, color.R, color.A
            };

            return BitConverter.ToUInt32(data, 0);
        }
    }
}
