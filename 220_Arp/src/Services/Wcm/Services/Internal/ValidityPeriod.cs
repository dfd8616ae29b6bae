/*
 * Gives a certificate's validity bounds as two 64-size strings rather than DateTime values, so any
 * parsing happens outside this struct.
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct ValidityPeriod
    {
        [MaxStringSizeAttribute(64)]
        public string ValidNotBefore;
        [MaxStringSizeAttribute(64)]
        public string ValidNotAfter;
    }
}
