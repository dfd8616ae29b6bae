using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Zallevia.Commissioning.Common.Types
{
    //The structure contains no -1 value as default
    public struct Color
    {
        private byte _negativeAlpha;

        public Color(byte a = 255, byte r = 0, byte g = 0, byte b = 0)
        {
            _negativeAlpha = NegateColorChannel(a);
            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// Creates the color object out of a hex code by using a 4-byte int.
        /// </summary>
        /// <param name="hexCode">Hex code like 0xAARRGGBB. A=alpha channel R=red channel, G=green channel, B=blue channel</param>
        public Color(uint hexCode)
        {
            var colors = BitConverter.GetBytes(hexCode);

            _negativeAlpha = NegateColorChannel(colors[3]);
            R = colors[2];
            G = colors[1];
            B = colors[0];
        }

        /// <summary>
        /// Creates the color object out of a hex code by using a 4-byte int.
        /// </summary>
        /// <param name="hexCode">Hex code like 0xAARRGGBB. A=alpha channel R=red channel, G=green channel, B=blue channel</param>
        public Color(int hexCode)
        {
            var colors = BitConverter.GetBytes(hexCode);

            _negativeAlpha = NegateColorChannel(colors[3]);
            R = colors[2];
            G = colors[1];
            B = colors[0];
        }

        public Color(string hexText)
        {
            var a = ConvertHexStringToByteArray(hexText);

            if (a.Length == 3)
            {
                _negativeAlpha = default;
                R = a[2];
                G = a[1];
                B = a[0];
                return;
            }

            _negativeAlpha = NegateColorChannel(a[3]);
            R = a[2];
            G = a[1];
            B = a[0];
        }

        public static byte[] ConvertHexStringToByteArray(string hexText)
        {
            if (hexText.StartsWith("#"))
            {
                hexText = hexText.Substring(1); //Remove # Character
            }

            if (hexText.Length > 8)
            {
                throw new ArgumentOutOfRangeException(string.Format("Max 8 chars. Your text {0} has {1} chars", hexText, hexText.Length));
            }

            if (hexText.Length < 5)
            {
                throw new ArgumentOutOfRangeException(string.Format("Min 6 chars. Your text {0} has {1} chars", hexText, hexText.Length));
            }

            if (!Regex.IsMatch(hexText, @"^[0-9a-f]+$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentOutOfRangeException("Your hexadecimal text \"" + hexText + "\" has illegal chars");
            }

            if (hexText.Length % 2 != 0)
            {
                hexText = '0' + hexText;
            }

            var bytesResult = new byte[hexText.Length / 2];

            for (int bytesIterator = 0, stringIterator = bytesResult.Length - 1; bytesIterator < hexText.Length; bytesIterator += 2, stringIterator--)
            {
                var byteValue = hexText.Substring(bytesIterator, 2);
                bytesResult[stringIterator] =
                    byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return bytesResult;
        }

        public byte A
        {
            get => NegateColorChannel(_negativeAlpha);
            set => _negativeAlpha = NegateColorChannel(value);
        }

        /// <summary>
        /// Negates a color channel.
        /// <br/><c>Input:  </c>00000000
        /// <br/><c>Output: </c>11111111
        /// <br/>--------------------
        /// <br/><c>Input:  </c>10101010
        /// <br/><c>Output: </c>01010101
        /// <br/></br>
        /// </summary>
        /// <param name="value">Input byte</param>
        /// <returns>Negated byte</returns>
        private static byte NegateColorChannel(byte value)
        {
            return (byte) (byte.MaxValue - value);
        }

        public byte R { get; set; }

        public byte B { get; set; }

        public byte G { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is Color)
            {
                var other = (Color) obj;
                return other.A == A && other.R == R && other.G == G && other.B == B;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(A, R, G, B);
        }

        public override string ToString()
        {
            return $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }

        public static bool operator ==(Color obj1, Color obj2)
        {
            return Equals(obj1, obj2);
        }

        public static bool operator !=(Color obj1, Color obj2)
        {
            return !Equals(obj1, obj2);
        }

        public static implicit operator Color(string hexText)
        {
            return new Color(hexText);
        }

        public static implicit operator string(Color color)
        {
            return color.ToString();
        }

        /// <summary>
        /// Takes the color and converts it to 0xAARRGGBB.
        /// Internally casts Color.A, Color.R, Color.G, Color.B to 0xAA, 0xRR, 0xGG, 0xBB, then puts them together.
        /// </summary>
        public static implicit operator uint(Color color)
        {
            return BitConverter.ToUInt32(new[] {color.B, color.G, color.R, color.A}, 0);
        }

        /// <summary>
        /// Takes the color and converts it to 0xAARRGGBB.
        /// Internally casts Color.A, Color.R, Color.G, Color.B to 0xAA, 0xRR, 0xGG, 0xBB, then puts them together.
        /// </summary>
        public static implicit operator int(Color color)
        {
            return BitConverter.ToInt32(new[] {color.B, color.G, color.R, color.A}, 0);
        }

        /// <summary>
        /// Converts the hex value to a color.
        /// <br/>Input format: 0xAARRGGBB
        /// </summary>
        public static implicit operator Color(uint hexCode)
        {
            return new Color(hexCode);
        }

        /// <summary>
        /// Converts the hex value to a color.
        /// <br/>Input format: 0xAARRGGBB
        /// </summary>
        public static implicit operator Color(int hexCode)
        {
            return new Color(hexCode);
        }
    }
}
