using System.Linq;

namespace Zallevia.Commissioning.Common.Extensions
{
    // After the same-named class of Zallevia.Tool.Common.Extensions, with the member the commissioning code calls.

    /// <summary>
    /// Some useful extensions for the byte array.
    /// </summary>
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// A copy of the array with the given length: padded with zero bytes when shorter, cut when longer.
        /// </summary>
        public static byte[] ResizeArray(this byte[] byteArray, uint length)
        {
            if (byteArray.Length < length)
            {
                var extended = new byte[length];
                byteArray.CopyTo(extended, 0);
                return extended;
            }

            return byteArray.Take((int)length).ToArray();
        }
    }
}
