using System;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Raised by a firmware handler that cannot set itself up for a device (no communicator or loader for it).
    /// </summary>
    public class FirmwareHandlerException : Exception
    {
        public FirmwareHandlerException(string message)
            : base(message)
        {
        }
    }
}
