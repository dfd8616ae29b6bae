/*
 * Holds the return code and firmware update state of an update step.
 */
using Zallevia.Engp.Contract.Services.FirmwareUpdate;

namespace Zallevia.Engp.Services.Workflows.FirmwareUpdate
{
    // ReSharper disable once InconsistentNaming
    internal struct UpdateFirmwareResult
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            // A default struct leaves the backing field null, so an unset code reads as
            // ushort.MaxValue (65535) rather than 0.
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }
    }
}
