using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Zallevia.Data
{
    /// <summary>
    /// Conversions between byte buffers and text for protocol traces and fixed-size ASCII fields.
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// Hex dump, 16 bytes per line: offset, hex bytes, printable ASCII.
        /// </summary>
        public static string HexDump(byte[] data)
        {
            if (data == null)
                return string.Empty;
            var builder = new StringBuilder();
            for (var offset = 0; offset < data.Length; offset += 16)
            {
                var line = data.Skip(offset).Take(16).ToArray();
                builder.Append(offset.ToString("X4", CultureInfo.InvariantCulture)).Append("  ");
                builder.Append(string.Join(" ", line.Select(b => b.ToString("X2", CultureInfo.InvariantCulture))).PadRight(16 * 3));
                builder.Append(' ');
                builder.Append(new string(line.Select(b => b >= 0x20 && b < 0x7F ? (char)b : '.').ToArray()));
                builder.AppendLine();
            }
            return builder.ToString();
        }

        /// <summary>
        /// Each byte in the given format, joined by the separator (e.g. "X2", " " gives "0A FF 10").
        /// </summary>
        public static string ToString(this byte[] data, string format, string separator)
        {
            if (data == null)
                return string.Empty;
            return string.Join(separator, data.Select(b => b.ToString(format, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// ASCII text of the buffer up to the first terminator byte.
        /// </summary>
        public static string ToString(byte[] data, byte terminator)
        {
            if (data == null)
                return string.Empty;
            var length = Array.IndexOf(data, terminator);
            return Encoding.ASCII.GetString(data, 0, length < 0 ? data.Length : length);
        }

        /// <summary>
        /// Copies the ASCII characters of the text into the buffer, as many as fit; the rest of the
        /// buffer is cleared.
        /// </summary>
        public static void Copy(string text, byte[] destination)
        {
            Array.Clear(destination, 0, destination.Length);
            var bytes = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(bytes, destination, Math.Min(bytes.Length, destination.Length));
        }
    }

    /// <summary>
    /// CRC-32 with Gary S. Brown's table (polynomial 0xEDB88320, start and final value 0xFFFFFFFF),
    /// as the firmware shell protocol appends it to data packets.
    /// </summary>
    public static class GarySBrownCRC
    {
        private static readonly uint[] Table = CreateTable();

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                var c = n;
                for (var k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        public static uint Get32BitCRC(byte[] data)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in data)
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
