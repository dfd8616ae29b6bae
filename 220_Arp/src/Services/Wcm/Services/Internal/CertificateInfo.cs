/*
 * Groups a distinguished name, a validity period and any number of subject alternative names into
 * one certificate description; in a default instance the array is null.
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct CertificateInfo
    {
        public DistinguishedName distinguishedName;
        public ValidityPeriod validityPeriod;
        public SubjectAlternativeName[] subjectAlternativeNames;
    }
}
