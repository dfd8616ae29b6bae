/*
 * Holds a firmware update state and a return code that reads as 65535 until a value is assigned.
 */
using Zallevia.Engp.Methods.FirmwareUpdate;

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    internal struct _UpdateFirmwareResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 65535;
            set => _returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }
    }
}
