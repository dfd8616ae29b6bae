/*
 * Holds the six name parts of a certificate subject, from common name to country, each with a
 * MaxStringSizeAttribute size of 128; the struct requires none of them, so in a default instance
 * each one is null.
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct DistinguishedName
    {
        [MaxStringSizeAttribute(128)]
        public string commonName;
        [MaxStringSizeAttribute(128)]
        public string organizationName;
        [MaxStringSizeAttribute(128)]
        public string organizationalUnit;
        [MaxStringSizeAttribute(128)]
        public string location;
        [MaxStringSizeAttribute(128)]
        public string stateOrProvinceName;
        [MaxStringSizeAttribute(128)]
        public string countryName;
    }
}
