/*
 * Reuses the Profinet FirmwareFileManager without change, adding no members, under the CPX-E-PN
 * namespace.
 */
namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
    }
}
