/*
 * Adds nothing to the Profinet base file manager: it overrides no member, and its empty
 * constructor only runs the base one.
 */
namespace Zallevia.Firmware.CPX_FB35
{
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
        public FirmwareFileManager()
        {

        }
        
    }
}
