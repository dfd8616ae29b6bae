/*
 * Derives from the Profinet firmware file manager and adds nothing.
 */
namespace Zallevia.Firmware.CPX_AP_I_PN
{
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
        public FirmwareFileManager()
        {
        }
    }
}
