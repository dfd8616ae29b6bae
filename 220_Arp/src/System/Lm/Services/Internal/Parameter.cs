/*
 * A key/value pair of 512-size strings, sent and received in arrays by ILicenseConfigService.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct Parameter
    {
        [File(512)]
        public string Key;
        [File(512)]
        public string Value;
    }
}
