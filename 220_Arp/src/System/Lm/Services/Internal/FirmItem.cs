/*
 * Pairs a uint FirmCode with a text of size 512; GetFirmItems returns these for each container.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct FirmItem
    {
        public uint FirmCode;
        [File(512)]
        public string Text;
    }
}
