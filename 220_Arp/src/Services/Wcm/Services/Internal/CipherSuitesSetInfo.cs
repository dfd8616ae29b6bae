/*
 * Describes one cipher suite set by identifier and name, with its raw value kept as a byte array
 * that CppTypeAttribute marks with "byte".
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct CipherSuitesSetInfo
    {
        [MaxStringSizeAttribute(64)]
        public string identifier;
        [MaxStringSizeAttribute(128)]
        public string name;
        [CppTypeAttribute("byte")]
        public byte[] value;
    }
}
