/*
 * Derives a stream of key bytes of any requested size from a key and a seed by chaining HMAC
 * blocks. The first block is HMAC(seed || 1), and each later block is HMAC(previous block || seed
 * || counter), with the counter raised by one each time. GetBytes hands these blocks out in order
 * and makes a new one only when the current one is used up. The one-byte counter limits output to
 * 255 blocks, after which GetBytes returns null.
 */
using System;
using System.Security.Cryptography;

namespace Syritia.CommonRemoting.Security.Cryptography
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class HmacPlus : IDisposable
    {
        private HMAC hmac;
        /// <summary>
        /// Number of the current block, from 1 to 255; it is fed into the HMAC input as a single
        /// byte.
        /// </summary>
        private byte count;
        private byte[] material;
        private byte[] seed;
        /// <summary>
        /// Count of bytes at the end of material not yet handed out; the read position is
        /// material.Length - unusedMaterial.
        /// </summary>
        private int unusedMaterial;

        public HmacPlus(string algorithmName, SensitiveData key, byte[] seed)
        {
            if (algorithmName == null) 
                throw new ArgumentNullException("algorithmName");

            if (key == null) 
                throw new ArgumentNullException("key");

            if (seed == null) 
                throw new ArgumentNullException("seed");

            hmac = HMAC.Create(algorithmName);
            hmac.Key = key.Data;

            count = 1;
            this.seed = seed;

            material = hmac.ComputeHash(Combine(this.seed, new byte[] { count }));
            unusedMaterial = material.Length;
        }

        /// <summary>
        /// Bytes are never repeated across calls: two calls for 16 bytes return the same bytes as
        /// one call for 32.
        /// </summary>
        public byte[] GetBytes(int numberOfBytes)
        {
            if (numberOfBytes < 0) 
                throw new ArgumentOutOfRangeException("numberOfBytes", numberOfBytes,
                                                      "must not be negative");

            byte[] result = new byte[numberOfBytes];

            int offset = 0;
            while (offset < numberOfBytes) 
            {
                // When the current block is used up, a new one is made. With a 32-byte hash, a
                // request for 40 bytes copies 32, makes block 2, copies 8 and leaves 24 for the
                // next call. If no block can be made, the bytes already copied are dropped and
                // null is returned.
                if (unusedMaterial < 1) 
                    if (!GenerateMaterial()) 
                        return null;    // not enough material available

                // This local count is the chunk size and hides the block counter field inside this
                // method.
                int count = Math.Min(numberOfBytes - offset, unusedMaterial);

                Buffer.BlockCopy(material, material.Length - unusedMaterial,
                                 result, offset, count);

                unusedMaterial -= count;
                offset += count;
            }

            return result;
        }

        private bool GenerateMaterial()
        {
            // With a 32-byte hash the limit is 255 * 32 = 8160 bytes over the life of the object.
            if (count >= 255) 
                return false;   // no more material available

            count++;
            material = hmac.ComputeHash(Combine(material, seed, new byte[] { count }));
            unusedMaterial = material.Length;
            return true;
        }

        public void Dispose()
        {
            ((IDisposable)hmac).Dispose();
        }

        /// <summary>
        /// Concatenates the arrays, in argument order, into one new array.
        /// </summary>
        private static byte[] Combine(params byte[][] arrays)
        {
            int length = 0;
            foreach (byte[] item in arrays)
                length += item.Length;

            byte[] result = new byte[length];
            int offset = 0;
            foreach (byte[] item in arrays) 
            {
                Buffer.BlockCopy(item, 0, result, offset, item.Length);
                offset += item.Length;
            }

            return result;
        }
    }
}
