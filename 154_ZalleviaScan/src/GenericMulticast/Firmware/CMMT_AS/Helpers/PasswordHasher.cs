/*
 * Hashes a password with SHA-256 over its UTF-8 bytes and keeps the first 4 bytes as 8 lowercase
 * hex characters; HashStringToUint32 parses such a string back to a uint.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers
{
    public static class PasswordHasher
    {
        public static string HashPassword(string password)
        {
            var sha256 = new SHA256Managed();
            var hashString = new StringBuilder();
            var hashPassword = sha256.ComputeHash(Encoding.UTF8.GetBytes(password), 0, Encoding.UTF8.GetByteCount(password));

            for (var i = 0; i < 4; i++) // We only need intermediate hex values
                hashString.Append(hashPassword[i].ToString("x2"));

            return hashString.ToString();
        }

        public static uint HashStringToUint32(string hashString)
        {
            try
            {
                // For example, "ab12cd34" becomes 0xAB12CD34, while empty, non-hex or too-long
                // input returns 0.
                return Convert.ToUInt32("0x" + hashString, 16);
            }
            catch
            {
                return 0;
            }
        }
    }
}
