/*
 * Inherits the Profinet firmware variable type unchanged, and its empty constructor only runs the
 * base one.
 */
using Zallevia.Firmware.CPX.Devices;

namespace Zallevia.Firmware.CPX_FB35
{
    public class FirmwareVar : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
    {
        public FirmwareVar()
        {

        }
    }
}
