/*
 * Extension helpers for BitArray that pack bits into bytes, copy a sub-range and test for any set
 * bit.
 */
using System;
using System.Collections;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class BitArrayHelper
    {
        public static byte[] ConvertToBytes(this BitArray bits)
        {
            // Rounds up to whole bytes: 9 bits gives (8/8)+1 = 2 bytes. An empty array gives
            // (-1)/8+1 = 1 byte, because integer division truncates toward zero.
            byte[] ret = new byte[(bits.Length - 1) / 8 + 1];
            bits.CopyTo(ret, 0);
            return ret;
        }

        public static BitArray CopyBitArraySlice(this BitArray source, int offset, int length)
        {
            // Clips the length to what remains after offset. For example, 10 bits, offset 6,
            // length 8 gives 4 bits. An offset past Count makes the size negative, and the
            // BitArray constructor then throws.
            var newBitArraySize = Math.Min(source.Count - offset, length);
            var bitArray = new BitArray(newBitArraySize);
            for (var i = 0; i < newBitArraySize; i++)
            {
                bitArray[i] = source[offset + i];
            }
            return bitArray;
        }
        
        public static bool AnyBitsSet(this BitArray bits)
        {
            for (int i = 0; i < bits.Count; i++)
            {
                if (bits.Get(i))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
