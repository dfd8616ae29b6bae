/*
 * Helpers for resizing, shifting, rotating, converting and masking BitArray values. The shift and
 * rotate methods change the passed array in place, one position per pass, and return that same
 * instance, so callers who need the original should call CloneBitArray first.
 */
using System.Collections;
using System.Linq;

namespace Zallevia.Tool.Common.Extensions
{
    public static class BitArrayExtensions
    {
        public static BitArray ResizeArray(this BitArray bitArray, uint newLength)
        {
            var boolArray = bitArray.Cast<bool>().ToArray();
            return new BitArray(boolArray.ResizeArray(newLength));
        }

        /// <summary>
        /// Pads with false when growing and truncates when shrinking; the final ToArray gives a new
        /// array even when the length is unchanged.
        /// </summary>
        public static bool[] ResizeArray(this bool[] boolArray, uint length)
        {
            if (boolArray.Length < length)
            {
                var newArray = new bool[length];
                boolArray.CopyTo(newArray, 0);
                boolArray = newArray;
            }
            else if (boolArray.Length > length)
            {
                boolArray = boolArray.Take((int)length).ToArray();
            }

            return boolArray.ToArray();
        }

        /// <summary>
        /// Each pass moves every bit to the next lower index, drops bit 0 and clears the last bit:
        /// [1,0,1,1] shifted by 1 becomes [0,1,1,0].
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

        /// <summary>
        /// Mirror of ShiftRight, moving bits to higher indices and clearing bit 0: [1,0,1,1]
        /// becomes [0,1,0,1].
        /// </summary>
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
        /// Like ShiftRight, but bit 0 wraps to the last index: [1,0,1,1] becomes [0,1,1,1].
        /// </summary>
        public static BitArray RotateRight(this BitArray bitArray, int count)
        {
            for (var i = 0; i < count; i++)
            {
                var b = bitArray[0];
                for (var j = 0; j < bitArray.Length - 1; j++)
                {
                    bitArray[j] = bitArray[j + 1];
                }
                bitArray[bitArray.Length - 1] = b;
            }
            return bitArray;
        }

        /// <summary>
        /// The last bit wraps to index 0: [1,0,1,1] becomes [1,1,0,1].
        /// </summary>
        public static BitArray RotateLeft(this BitArray bitArray, int count)
        {
            for (var i = 0; i < count; i++)
            {
                var b = bitArray[bitArray.Length - 1];
                for (var j = bitArray.Length - 1; j > 0; j--)
                {
                    bitArray[j] = bitArray[j - 1];
                }
                bitArray[0] = b;
            }
            return bitArray;
        }

        public static byte[] ToByteArray(this BitArray bitArray)
        {
            // Rounds the bit count up to whole bytes: 9 bits need (9-1)/8+1 = 2 bytes.
            var array = new byte[(bitArray.Length - 1) / 8 + 1];
            bitArray.CopyTo(array, 0);

            return array;
        }

        /// <summary>
        /// Only the source length is used; the mask holds value everywhere except from startIndex
        /// for length bits, which hold the opposite.
        /// </summary>
        public static BitArray CreateFittingBitMask(this BitArray bitArray, int startIndex, int length, bool value = false)
        {
            var mask = new BitArray(bitArray.Length, value);
            for (var i = startIndex; i < startIndex + length; i++)
            {
                mask.Set(i, !value);
            }

            return mask;
        }

        public static BitArray CloneBitArray(this BitArray bitArray)
        {
            return (BitArray)bitArray.Clone();
        }
    }
}
