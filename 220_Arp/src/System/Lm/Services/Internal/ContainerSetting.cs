/*
 * Describes one container setting: a name, a uint FirmCode with its text, and a CmActId, with each
 * string of size 512.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct ContainerSetting
    {
        [File(512)]
        public string Name;
        public uint FirmCode;
        [File(512)]
        public string FirmText;
        [File(512)]
        public string CmActId;
    }
}
