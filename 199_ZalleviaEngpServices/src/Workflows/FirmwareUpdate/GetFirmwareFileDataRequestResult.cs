/*
 * Holds one firmware file data request: its return code, how many bytes are wanted, the offset,
 * and update progress.
 */
using Zallevia.Engp.Contract.Services.FirmwareUpdate;

namespace Zallevia.Engp.Services.Workflows.FirmwareUpdate
{
    // ReSharper disable once InconsistentNaming
    internal struct GetFirmwareFileDataRequestResult
    {
        public ushort ReturnCode { get; set; }
        public uint RequestedFileDataLength { get; set; }
        public int RequestedFFWPOffset { get; set; }

        public FirmwareUpdateProgress Progress { get; set; }
    }
}
