using System.Collections;

namespace Zallevia.Commissioning.Common.Extensions
{
    // After the same-named class of Zallevia.Tool.Common.Extensions, with the members the commissioning code calls.

    /// <summary>
    /// Some useful extensions for the bit array.
    /// </summary>
    public static class BitArrayExtensions
    {
        /// <summary>
        /// A mask as long as the array with <paramref name="length"/> bits set from <paramref name="startIndex"/> on; the other
        /// bits are <paramref name="value"/>.
        /// </summary>
        public static BitArray CreateFittingBitMask(this BitArray bitArray, int startIndex, int length, bool value = false)
        {
            var mask = new BitArray(bitArray.Length, value);
            for (var i = startIndex; i < startIndex + length; i++)
            {
                mask.Set(i, true);
            }

            return mask;
        }

        /// <summary>
        /// Moves every bit <paramref name="count"/> places towards index 0 (in place); the freed high bits become false.
        /// </summary>
        public static BitArray ShiftRight(this BitArray bitArray, int count)
        {
            for (var i = 0; i < count; i++)
            {
                for (var j = 0; j < bitArray.Count - 1; j++)
                {
                    bitArray[j] = bitArray[j + 1];
                }

                bitArray[bitArray.Count - 1] = false;
            }

            return bitArray;
        }

        // The counterpart of ShiftRight, as the tool library's BitArrayExtensions (056) has it; the IO-Link process data
        // (041) shifts a value to its offset with it.
        public static BitArray ShiftLeft(this BitArray bitArray, int count)
        {
            for (var i = 0; i < count; i++)
            {
                for (var j = bitArray.Length - 1; j > 0; j--)
                {
                    bitArray[j] = bitArray[j - 1];
                }

                bitArray[0] = false;
            }

            return bitArray;
        }

        /// <summary>
        /// The bits as bytes, bit 0 in the lowest bit of the first byte.
        /// </summary>
        public static byte[] ToByteArray(this BitArray bitArray)
        {
            var array = new byte[(bitArray.Length - 1) / 8 + 1];
            bitArray.CopyTo(array, 0);

            return array;
        }
    }
}
