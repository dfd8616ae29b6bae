/*
 * Wraps one certificate's bytes, PEM or DER, as a byte array.
 */
using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    public struct Certificate
    {
        [CppType("byte")]
        public byte[] pemOrDerData;
    }
}
