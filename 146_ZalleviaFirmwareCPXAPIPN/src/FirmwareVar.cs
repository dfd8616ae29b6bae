/*
 * Derives from the Profinet firmware variable class and adds nothing.
 */
namespace Zallevia.Firmware.CPX_AP_I_PN
{
    public class FirmwareVar : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
    {
        public FirmwareVar()
        {
        }
    }
}
