using System;
using System.Text;
using System.Security.Cryptography;

namespace Zallevia.Scan.Utils
{
    /// <summary>
    /// Creates a Password hash like /bin/passwd.
    /// 
    /// The crypt algorithm is a little bit different.
    /// The Signtature is always $1$
    /// the password should never be higer than 8 chars. (but it works)
    /// the resultstring is always 22 chars long + the preceeding signature
    /// 
    /// THIS IMPLEMENTATION IS NOT 100% PROPERLY, BUT WORKS FINE WITH THE FDT
    /// 
    /// DO NOT USE FOR SECURITY RELATED PURPOSES!!
    /// </summary>
    public class Crypto
    {
        public static byte[] EncodePassword(string password)
        {
            // Encode the string to ASCII
            byte[] key = Encoding.ASCII.GetBytes(password);
            byte[] salt = Encoding.ASCII.GetBytes("");
            byte[] magic = Encoding.ASCII.GetBytes("$1$");
            byte[] distancer = Encoding.ASCII.GetBytes("$");

            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            MD5 md5;
            /* Prepare for the real work. */
            x.Initialize();

            /* Add the key string. */
            x.TransformBlock(key, 0, key.Length, key, 0);

            /* Build an alternate sum. */
            if (salt != null)
                x.TransformBlock(salt, 0, salt.Length, salt, 0);
            x.TransformFinalBlock(key, 0, key.Length);

            byte[] f = x.Hash;

            md5 = new MD5CryptoServiceProvider();
            md5.Initialize();

            /* Add the key string. */
            md5.TransformBlock(key, 0, key.Length, key, 0);

            /* Add the magic string. */
            md5.TransformBlock(magic, 0, magic.Length, magic, 0);

            /* Add the salt.  */

            if (salt != null)
                md5.TransformBlock(salt, 0, salt.Length, salt, 0);

            /* Add for any character in the key one byte of the alternate sum.  */
            int resultLength;
            for (resultLength = (int)key.Length; resultLength > 16; resultLength -= 16)
            {
                md5.TransformBlock(f, 0, 16, f, 0);
            }

            md5.TransformBlock(f, 0, resultLength, f, 0);

            /** The original implementation now does something weird:
             *  For every 1 bit in the key the first 0 is added to the buffer
             *  For every 0 bit the first character of the key
             *  This does not seem to be what was intended but we have to follow this to
             *  be compatible.
             */
            f[0] = 0;

            for (resultLength = (int)key.Length; resultLength > 0; resultLength >>= 1)
                if ((resultLength >> 1) > 0)
                {
                    if ((resultLength & 1) != 0)
                        md5.TransformBlock(f, 0, 1, f, 0);
                    else
                        md5.TransformBlock(key, 0, 1, key, 0);
                }
                else // last bit
                {
                    if ((resultLength & 1) != 0)
                        md5.TransformFinalBlock(f, 0, 1);
                    else
                        md5.TransformFinalBlock(key, 0, 1);
                }

            if (key.Length == 0)
                md5.TransformFinalBlock(key, 0, 0);

            byte[] final = md5.Hash;

            byte[] alt_result = final;

            /* Now make the output string. We know exactly the number of characters,
                 * which has to be written into the output buffer.
                 */
            for (int n = 0; n < 1000; n++)
            {
                byte[] x2 = alt_result;
                md5 = new MD5CryptoServiceProvider();
                md5.Initialize();

                /* Add key or last result.  */
                if ((n & 1) != 0)
                    md5.TransformBlock(key, 0, key.Length, key, 0);
                else
                    md5.TransformBlock(alt_result, 0, 16, x2, 0);

                /* Add salt for numbers not divisible by 3.  */
                if (n % 3 != 0)
                    md5.TransformBlock(salt, 0, salt.Length, salt, 0);

                /* Add key for numbers not divisible by 7.  */
                if (n % 7 != 0)
                    md5.TransformBlock(key, 0, key.Length, key, 0);

                /* Add key or last result.  */
                if ((n & 1) != 0)
                    md5.TransformFinalBlock(alt_result, 0, 16);
                else
                    md5.TransformFinalBlock(key, 0, key.Length);


                alt_result = md5.Hash;
            }

            byte[] str = new byte[64];
            int p = 0;

            Get64BytesOutOf24Bit(ref str, ref p, alt_result[0], alt_result[6], alt_result[12], 4);
            Get64BytesOutOf24Bit(ref str, ref p, alt_result[1], alt_result[7], alt_result[13], 4);
            Get64BytesOutOf24Bit(ref str, ref p, alt_result[2], alt_result[8], alt_result[14], 4);
            Get64BytesOutOf24Bit(ref str, ref p, alt_result[3], alt_result[9], alt_result[15], 4);
            Get64BytesOutOf24Bit(ref str, ref p, alt_result[4], alt_result[10], alt_result[5], 4);
            Get64BytesOutOf24Bit(ref str, ref p, 0, 0, alt_result[11], 2);

            int l;
            for (l = 0; l < str.Length; l++)
                if (str[l] == 0)
                    break;

            byte[] encodedPW = new byte[l];

            for (int i = 0; i < l; i++)
            {
                encodedPW[i] = str[i];
            }

            byte[] encodedAll = new byte[magic.Length + salt.Length + distancer.Length + encodedPW.Length];

            magic.CopyTo(encodedAll, 0);
            salt.CopyTo(encodedAll, magic.Length);
            distancer.CopyTo(encodedAll, magic.Length + salt.Length);
            encodedPW.CopyTo(encodedAll, magic.Length + salt.Length + distancer.Length);

            return encodedAll;
        }

        protected static void Get64BytesOutOf24Bit(ref byte[] result, ref int resultPosition, byte byte2, byte byte1, byte byte0, int n)
        {
            byte[] CRYPT_BASE64 = Encoding.ASCII.GetBytes("./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");
            int size = result.Length;
            UInt32 w = (uint)byte2 << 16 | (uint)byte1 << 8 | byte0;
            while (n-- > 0 && size > 0)
            {
                result[resultPosition++] = CRYPT_BASE64[w & 0x3f];
                size--;
                w >>= 6;
            }
        }
    }
}
