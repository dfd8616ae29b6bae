/*
 * Holds a firmware data write outcome: its return code, file offset, data length and progress.
 */
using Zallevia.Engp.Contract.Services.FirmwareUpdate;

namespace Zallevia.Engp.Services.Workflows.FirmwareUpdate
{
    // ReSharper disable once InconsistentNaming
    internal struct WriteFirmwareFileDataResult
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            // If the code was never assigned, the null backing field makes this return 65535
            // instead of 0.
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public ulong FFWPOffset { get; set; }
        public uint FileDataLength { get; set; }

        public FirmwareUpdateProgress Progress { get; set; }
    }
}
