using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Rockwell.Export.Builder
{
    public static class Helper
    {
        /// <summary>
        /// This uses local time and the invariant culture, so day and month names are always in
        /// English, whatever the machine's locale.
        /// </summary>
        public static string GetCurrentDateTimeInRockwellFormat()
        {
            return DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convertes a value in a byte array based on the size of the type
        /// Currently, this handel only the ushort, short, int, uint, bool
        /// </summary>
        /// <param name="value">value as object which can be: ushort | short | int | uint | bool</param>
        /// <returns></returns>
        public static byte[] ConvertValueToBytes(object value)
        {
            if (value is ushort)
            {
                // A ushort is padded to 4 bytes. For example 0x1234 gives 34 12 00 00, the same
                // width as an int.
                return (BitConverter.GetBytes((ushort)value)).Append<byte>(0).Append<byte>(0).ToArray();
            }
            if (value is short)
            {
                return BitConverter.GetBytes((short)value);
            }
            if (value is int)
            {
                return BitConverter.GetBytes((int)value);
            }
            if (value is uint)
            {
                return BitConverter.GetBytes((uint)value);
            }
            if (value is bool)
            {
                // A bool gives a single byte, either 0 or 1.
                return BitConverter.GetBytes((bool)value);
            }
            
            throw new NotImplementedException();
        }
    }
}
