using System;
using System.Security.Cryptography;

namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    internal class CryptoServiceHelper
    {
        /// <summary>
        /// Specifies the endianness of a <see cref="ushort"/> in which it is transformed into two bytes.
        /// </summary>
        public enum Endian
        {
            /// <summary>
            /// Specifies that the least significant byte is first.
            /// </summary>
            Little,

            /// <summary>
            /// Specifies that the most significant byte is first.
            /// </summary>
            Big
        };

        /// <summary>
        /// Flattens each value to two bytes in the requested order and returns the MD5 digest, so
        /// the result does not depend on the machine's byte order. For example, 0x1234 becomes 12
        /// 34 with Big and 34 12 with Little. An empty array hashes zero bytes.
        /// </summary>
        public static byte[] ComputeHash(ushort[] values, Endian endian = Endian.Little)
        {
            // at first convert the hash array
            byte[] tBytes = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                byte[] tCurrentUssBytes = BitConverter.GetBytes(values[i]);

                // If system's endianness is different from required endianness we invert the values.
                if (BitConverter.IsLittleEndian ^ endian == Endian.Little)
                {
                    tBytes[i * 2] = tCurrentUssBytes[1];
                    tBytes[i * 2 + 1] = tCurrentUssBytes[0];
                }
                else
                {
                    tBytes[i * 2] = tCurrentUssBytes[0];
                    tBytes[i * 2 + 1] = tCurrentUssBytes[1];
                }
            }
            return MD5.Create().ComputeHash(tBytes);
        }
    }
}
