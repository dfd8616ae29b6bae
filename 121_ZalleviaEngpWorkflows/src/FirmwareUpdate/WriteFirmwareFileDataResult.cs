/*
 * Holds the firmware file offset, written length and progress from one write, with a return code
 * that reads as 65535 until assigned.
 */
namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    internal struct WriteFirmwareFileDataResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 65535;
            set => _returnCode = value;
        }

        public ulong FFWPOffset { get; set; }
        public uint FileDataLength { get; set; }
        public FirmwareUpdateProgress Progress { get; set; }
    }
}
