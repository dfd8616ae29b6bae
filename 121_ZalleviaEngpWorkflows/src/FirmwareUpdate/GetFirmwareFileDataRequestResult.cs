using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Workflows.FirmwareUpdate;

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    /// <summary>
    /// Encapsulates the result of the <see cref="GetFirmwareFileData"/> call.
    /// </summary>
    struct GetFirmwareFileDataRequestResult
    {
        /// <summary>The return code of the request.</summary>
        public ushort ReturnCode { get; set; }
        /// <summary>The bytes that have to be transmitted.</summary>
        public uint RequestedFileDataLength { get; set; }
        /// <summary>The byte offset from the firmware file start to start sending the requested bytes.</summary>
        public int RequestedFFWPOffset { get; set; }
        /// <summary>The overall and sub progress for the firmware update.</summary>
        public FirmwareUpdateProgress Progress { get; set; }
    }
}
