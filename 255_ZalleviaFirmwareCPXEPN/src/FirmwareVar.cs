/*
 * Adds no members and reuses the base Profinet firmware variable type as it is.
 */
namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareVar : CPX.Devices.Profinet.FirmwareVar
    {

    }
}
