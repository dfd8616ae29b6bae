using System.Linq;

namespace Zallevia.Tool.Common.Extensions
{
    /// <summary>
    /// Some useful extensions for the byte array.
    /// </summary>
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Performs a resize on received byte array.
        /// </summary>
        /// <param name="byteArray">The byte array to resize.</param>
        /// <param name="length">The maximal length of the array.</param>
        /// <returns>Returns the resized byte array.</returns>
        public static byte[] ResizeArray(this byte[] byteArray, uint length)
        {
            // Pads with zero bytes when shorter and truncates when longer, e.g. 3 bytes to length
            // 5 gives the 3 bytes plus two zeros.
            if (byteArray.Length < length)
            {
                var extended = new byte[length];
                byteArray.CopyTo(extended, 0);
                byteArray = extended;
            }
            else if (byteArray.Length > length)
            {
                byteArray = byteArray.Take((int) length).ToArray();
            }

            // The final ToArray returns a new array even when the length already matches, so the
            // caller never shares the input array.
            return byteArray.ToArray();
        }

        /// <summary>
        /// Gets the array as string text. High (byte[0]) is the first byte to be displayed.
        /// </summary>
        /// <param name="byteArray">The received byte array.</param>
        /// <returns>The text.</returns>
        public static string ByteTextLowToHigh(this byte[] byteArray)
        {
            string ret = string.Empty;

            foreach (byte add in byteArray)
            {
                // Each byte becomes two uppercase hex digits, e.g. { 0x0A, 0xFF } gives "0AFF"; an
                // empty array gives an empty string.
                ret += add.ToString("X2");
            }

            return ret;
        }

        /// <summary>
        /// Gets the array as string text. The array is now interpreted reversed. High is the last byte to be displayed.
        /// </summary>
        /// <param name="byteArray">The received byte array.</param>
        /// <returns>The text.</returns>
        public static string ByteTextHighToLow(this byte[] byteArray)
        {
            string ret = string.Empty;

            // Bytes are reversed first, e.g. { 0x0A, 0xFF } gives "FF0A".
            foreach (byte add in byteArray.Reverse())
            {
                ret += add.ToString("X2");
            }

            return ret;
        }
    }
}
