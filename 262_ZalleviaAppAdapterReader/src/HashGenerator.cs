using System;
using System.IO;
using System.Security.Cryptography;

namespace Zallevia.App.Adapter.Reader
{
    public static class HashGenerator
    {
        /// <summary>
        /// Computes the SHA-512 hash of the specified stream data.
        /// </summary>
        /// <param name="inputStream">the stream for which SHA-512 hash is being computed</param>
        public static string ComputeHash(Stream inputStream)
        {
            if (!inputStream.CanSeek)
            {
                throw new ArgumentException("Stream must support seeking.", nameof(inputStream));
            }

            // The caller's position is restored after hashing, so reading the package can continue
            // where it was.
            long origin = inputStream.Position;

            // Hashing always covers the whole stream from the start, whatever the current
            // position.
            inputStream.Seek(0, SeekOrigin.Begin);

            using (SHA512 sha512 = SHA512.Create())
            {
                byte[] hashValue = sha512.ComputeHash(inputStream);

                inputStream.Seek(origin, SeekOrigin.Begin);

                // The result is lowercase hex without separators, 128 characters for SHA-512.
                return BitConverter.ToString(hashValue).Replace("-", "").ToLowerInvariant();
            }
        }
        public static Guid ComputeGuidFromHash(string hash)
        {
            // Only the first 32 hex digits form the GUID; an odd-length string drops its last
            // digit and non-hex digits throw.
            if (string.IsNullOrEmpty(hash) || hash.Length < 32) // SHA-512 is 128 hex digits, so at least 32 for a valid GUID
            {
                throw new ArgumentException("Invalid SHA-512 hash string.", nameof(hash));
            }

            // Convert hex string to byte array
            byte[] hashBytes = new byte[hash.Length / 2];
            for (int i = 0; i < hashBytes.Length; i++)
            {
                hashBytes[i] = Convert.ToByte(hash.Substring(i * 2, 2), 16);
            }

            // Take the first 16 bytes of the SHA-512 hash for GUID
            byte[] guidBytes = new byte[16];
            Array.Copy(hashBytes, guidBytes, 16);

            // The same hash always gives the same GUID, so an identical package file keeps a
            // stable identifier.
            return new Guid(guidBytes);
        }
    }
}
