/*
 * Reports one update outcome: the container id, its firm code and the LicenseServiceError for that
 * pair; create and update calls return arrays of these.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct LicenseUpdateResult
    {
        [File(512)]
        public string ContainerId;
        public uint FirmCode;
        public LicenseServiceError Error;
    }
}
