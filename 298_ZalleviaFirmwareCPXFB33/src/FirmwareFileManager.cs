/*
 * Gives the CPX-FB33 namespace its own file manager type, which keeps every behavior of the
 * Profinet FirmwareFileManager unchanged.
 */
using Zallevia.Firmware.CPX.Devices.Profinet;

namespace Zallevia.Firmware.CPX_FB33
{
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
        public FirmwareFileManager()
        {
        }
    }
}
