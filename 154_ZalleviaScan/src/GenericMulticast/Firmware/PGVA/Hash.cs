/*
 * Maps a seed to a 16-bit response. One block built from a fixed four-byte key is mixed with the
 * seed using the MurmurHash3 32-bit round and finalizer constants.
 */
using System;
using System.Text;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    class Hash
    {
        public static UInt16 CalculateHash(uint seed)
        {
            byte[] k = Encoding.ASCII.GetBytes("XXXX");
            uint c1 = 0xcc9e2d51;
            uint c2 = 0x1b873593;
            byte r1 = 15;
            byte r2 = 13;
            uint m = 5;
            uint n = 0xe6546b64;
            uint h = seed;

            /* The body */

            uint handout = k[0] | ((uint)k[1]) << 8 | ((uint)k[2]) << 16 | ((uint)k[3]) << 24;

            handout *= c1;
            handout = (handout << r1) | (handout >> (32 - r1));
            handout *= c2;

            h ^= handout;
            h = (h << r2) | (h >> (32 - r2));
            h = h * m + n;

            /* Finalization */

            h ^= 4;
            h ^= h >> 16;
            h *= 0x85ebca6b;
            h ^= h >> 13;
            h *= 0xc2b2ae35;
            h ^= h >> 16;

            // Folds 32 bits to 16 by XORing the halves; for example, 0x12345678 gives 0x1234 ^
            // 0x5678 = 0x444C.
            return (ushort)((h >> 16) ^ (h & 0xffff));
        }
    }
}
