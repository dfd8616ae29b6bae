/*
 * Adds no members and inherits all of its behaviour from the base Profinet firmware file manager.
 */
namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareFileManager : CPX.Devices.Profinet.FirmwareFileManager
    {

    }
}
