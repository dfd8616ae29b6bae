/*
 * An immutable ARGB colour with three preset colours and a replaceable default list. The four
 * channel values come either as separate bytes or unpacked from one 32-bit number.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration
{
    public class Color
    {
        public static Color Red = new Color(255, 255, 0, 0);
        public static Color Blue = new Color(255, 0, 0, 255);
        public static Color Green = new Color(255, 0, 255, 0);

        private readonly byte _a;
        private readonly byte _r;
        private readonly byte _g;
        private readonly byte _b;

        public Color(byte a, byte r, byte g, byte b)
        {
            _a = a;
            _r = r;
            _g = g;
            _b = b;
        }

        public Color(uint color)
        {
            // GetBytes follows machine byte order, so on little-endian hardware the lowest byte
            // becomes alpha: 0xFF0000FF gives A=255, R=0, G=0, B=255.
            byte[] xSplittedColor = BitConverter.GetBytes(color);
            _a = xSplittedColor[0];
            _r = xSplittedColor[1];
            _g = xSplittedColor[2];
            _b = xSplittedColor[3];
        }

        public byte A => _a;

        public byte R => _r;

        public byte G => _g;

        public byte B => _b;

        /// <summary>
        /// This list is declared after the presets because static initializers run in textual
        /// order; placed earlier, it would hold nulls.
        /// </summary>
        public static List<Color> DefaultColors { get; set; } = new List<Color>()
        {
            Red,
            Green,
            Blue
        };
    }
}
