/*
 * Reuses the Profinet FirmwareVar base unchanged under the CPX-FB34 namespace, adding no members.
 */
namespace Zallevia.Firmware.CPX_FB34
{
    public class FirmwareVar : CPX.Devices.Profinet.FirmwareVar
    {
        public FirmwareVar() : base() { }
    }
}
