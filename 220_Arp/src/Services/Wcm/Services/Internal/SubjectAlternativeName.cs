/*
 * Pairs a value string of size 128 with a type telling whether that value is an IP address or a
 * DNS name.
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct SubjectAlternativeName
    {
        [MaxStringSizeAttribute(128)]
        public string value;
        public SubjectAlternativeNameType type;
    }

    /// <summary>
    /// None is 0, so a default entry has type None.
    /// </summary>
    public enum SubjectAlternativeNameType : int
    {
        None = 0,
        IpAddress = 1,
        DnsName = 2
    }
}
