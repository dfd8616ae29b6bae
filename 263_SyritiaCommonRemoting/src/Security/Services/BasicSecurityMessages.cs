/*
 * Declares three message structs for a basic security exchange: an init request, an init response
 * and a confirm response. Each has public fields, with string fields marked for UTF-8 marshaling,
 * and value equality. The == operator compares every field, with byte arrays compared element by
 * element. Equals(object) forwards to ==, and GetHashCode combines the same fields with XOR so
 * that equal messages hash alike. Each struct has its own private copy of the array helpers.
 */
using Syritia.CommonRemoting.Security.Authentication;
using Syritia.CommonRemoting.Security.Cryptography;

namespace Syritia.CommonRemoting.Security.Services
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct BasicSecurityInitRequest
    {
        [SyritiaMarshalAs(SyritiaMarshalType.Utf8String)]
        public string Role;
        public byte[] Nonce;
        public BasicProtectionAlgorithm ProtectionAlgorithm;
        public int BufferSize;

        public BasicSecurityInitRequest(string role, byte[] nonce, BasicProtectionAlgorithm protectionAlgorithm, int bufferSize)
        {
            Role = role;
            Nonce = nonce;
            ProtectionAlgorithm = protectionAlgorithm;
            BufferSize = bufferSize;
        }

        /// <summary>
        /// Two null arrays are equal and a null with a non-null is not; otherwise the lengths and
        /// every byte must match. For example, {1,2} equals a separate {1,2} array but not {1,2,0}.
        /// </summary>
        private static bool ArraysAreEqual(byte[] a, byte[] b)
        {
            if (a == null && b == null)
                return true;

            if (a == null || b == null)
                return false;

            if (a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        public static bool operator ==(BasicSecurityInitRequest item1, BasicSecurityInitRequest item2)
        {
            // Role is compared with string ==, which is ordinal and case-sensitive; two null roles
            // are equal.
            return item1.Role == item2.Role &&
                   ArraysAreEqual(item1.Nonce, item2.Nonce) &&
                   item1.ProtectionAlgorithm == item2.ProtectionAlgorithm &&
                   item1.BufferSize == item2.BufferSize;
        }

        public static bool operator !=(BasicSecurityInitRequest item1, BasicSecurityInitRequest item2)
        {
            return !(item1 == item2);
        }

        /// <summary>
        /// XORs each byte shifted into one of the four byte positions in turn; {1,2,3,4,5} gives 1
        /// ^ 0x200 ^ 0x30000 ^ 0x4000000 ^ 5 = 0x04030204. A null array hashes to 0, the same as an
        /// empty one.
        /// </summary>
        private static int ComputeHashCode(byte[] data)
        {
            if (data == null)
                return 0;

            int result = 0;
            for (int i = 0; i < data.Length; i++)
                result = result ^ (data[i] << (8 * (i % 4)));

            return result;
        }

        /// <summary>
        /// Uses the same fields as ==, so equal requests get the same hash even when their nonces
        /// are different arrays with equal content. The fields are public and mutable, so changing
        /// one on a value used as a dictionary key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (Role == null ? 0 : Role.GetHashCode()) ^
                   ComputeHashCode(Nonce) ^
                   (int)ProtectionAlgorithm ^
                   BufferSize;
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            // A null, or a boxed value of any other type, gives false.
            if (obj is BasicSecurityInitRequest)
            {
                BasicSecurityInitRequest item2 = (BasicSecurityInitRequest)obj;
                result = (this == item2);
            }

            return result;
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct BasicSecurityInitResponse
    {
        public int DelaySeconds;
        [SyritiaMarshalAs(SyritiaMarshalType.Utf8String)]
        public string DeviceName;
        public byte[] Nonce;
        public int BufferSize;

        private static bool ArraysAreEqual(byte[] a, byte[] b)
        {
            if (a == null && b == null)
                return true;

            if (a == null || b == null)
                return false;

            if (a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        public static bool operator ==(BasicSecurityInitResponse item1, BasicSecurityInitResponse item2)
        {
            // DeviceName is compared with string ==, so two responses whose names differ only in
            // case are unequal.
            return item1.DelaySeconds == item2.DelaySeconds &&
                   item1.DeviceName == item2.DeviceName &&
                   ArraysAreEqual(item1.Nonce, item2.Nonce) &&
                   item1.BufferSize == item2.BufferSize;
        }

        public static bool operator !=(BasicSecurityInitResponse item1, BasicSecurityInitResponse item2)
        {
            return !(item1 == item2);
        }

        private static int ComputeHashCode(byte[] data)
        {
            if (data == null)
                return 0;

            int result = 0;
            for (int i = 0; i < data.Length; i++)
                result = result ^ (data[i] << (8 * (i % 4)));

            return result;
        }

        public override int GetHashCode()
        {
            return DelaySeconds ^
                   (DeviceName == null ? 0 : DeviceName.GetHashCode()) ^
                   ComputeHashCode(Nonce) ^
                   BufferSize;
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is BasicSecurityInitResponse)
            {
                BasicSecurityInitResponse item2 = (BasicSecurityInitResponse)obj;
                result = (this == item2);
            }

            return result;
        }
    }

    /// <summary>
    /// Carries only a delay and an HMAC value. Two confirm responses are equal when their delays
    /// match and their HMAC arrays hold the same bytes or are both null.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct BasicSecurityConfirmResponse
    {
        public int DelaySeconds;
        public byte[] Hmac;

        private static bool ArraysAreEqual(byte[] a, byte[] b)
        {
            if (a == null && b == null)
                return true;

            if (a == null || b == null)
                return false;

            if (a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        public static bool operator ==(BasicSecurityConfirmResponse item1, BasicSecurityConfirmResponse item2)
        {
            return item1.DelaySeconds == item2.DelaySeconds &&
                   ArraysAreEqual(item1.Hmac, item2.Hmac);
        }

        public static bool operator !=(BasicSecurityConfirmResponse item1, BasicSecurityConfirmResponse item2)
        {
            return !(item1 == item2);
        }

        private static int ComputeHashCode(byte[] data)
        {
            if (data == null)
                return 0;

            int result = 0;
            for (int i = 0; i < data.Length; i++)
                result = result ^ (data[i] << (8 * (i % 4)));

            return result;
        }

        public override int GetHashCode()
        {
            // A null Hmac contributes 0, so in that case DelaySeconds alone decides the hash.
            return DelaySeconds ^ ComputeHashCode(Hmac);
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is BasicSecurityConfirmResponse)
            {
                BasicSecurityConfirmResponse item2 = (BasicSecurityConfirmResponse)obj;
                result = (this == item2);
            }

            return result;
        }
    }
}
