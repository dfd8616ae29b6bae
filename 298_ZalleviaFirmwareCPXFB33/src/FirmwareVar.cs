/*
 * Gives the CPX-FB33 namespace a FirmwareVar type that adds nothing to the Profinet FirmwareVar it
 * extends.
 */
using Zallevia.Firmware.CPX.Devices.Profinet;

namespace Zallevia.Firmware.CPX_FB33
{
    public class FirmwareVar : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
    {
        public FirmwareVar()
        {
        }
    }
}
