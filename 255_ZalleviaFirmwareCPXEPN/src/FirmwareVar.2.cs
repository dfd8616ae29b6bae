/*
 * Reuses the Profinet FirmwareVar without change, adding no members, under the CPX-E-PN namespace.
 */
namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareVar : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
    {
    }
}
