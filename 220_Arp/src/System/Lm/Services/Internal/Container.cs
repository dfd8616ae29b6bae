/*
 * Describes one license container by id, type, text and CmActId, with a Status flag and the same
 * Error plus uint ErrorCode pair that LicenseServiceResult carries.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct Container
    {
        [File(512)]
        public string ContainerId;
        [File(512)]
        public string ContainerType;
        [File(512)]
        public string Text;
        [File(512)]
        public string CmActId;
        public bool Status;
        public LicenseServiceError Error;
        public uint ErrorCode;
    }
}
