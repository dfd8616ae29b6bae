/*
 * Value type that combines the client and server credential types with a protection target,
 * compared field by field.
 */
using Syritia.CommonRemoting.Security.Authentication;
using Syritia.CommonRemoting.Security.Cryptography;

namespace Syritia.CommonRemoting.Security.Services
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public struct SecurityAttributes
    {
        public CredentialsTypes ClientCredentialsType;
        public CredentialsTypes ServerCredentialsType;
        public DataProtectionTargets ProtectionTarget;

        public static bool operator !=(SecurityAttributes item1, SecurityAttributes item2)
        {
            return !(item1 == item2);
        }

        public static bool operator ==(SecurityAttributes item1, SecurityAttributes item2)
        {
            return item1.ClientCredentialsType == item2.ClientCredentialsType &&
                   item1.ServerCredentialsType == item2.ServerCredentialsType &&
                   item1.ProtectionTarget == item2.ProtectionTarget;
        }

        public override int GetHashCode()
        {
            // Shifts bind tighter than ^, so this is (client << 16) ^ (server << 8) ^ target; with
            // hash codes 1, 2 and 3 the result is 0x10203.
            return ClientCredentialsType.GetHashCode() << 16 ^
                   ServerCredentialsType.GetHashCode() << 8 ^
                   ProtectionTarget.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            // A null or any other boxed type returns false; otherwise the same three-field
            // comparison as == is used.
            if (obj is SecurityAttributes)
            {
                SecurityAttributes item2 = (SecurityAttributes)obj;
                result = (this == item2);
            }

            return result;
        }
    }
}
