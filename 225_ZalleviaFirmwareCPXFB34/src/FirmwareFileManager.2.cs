/*
 * Reuses the Profinet firmware file manager unchanged under the CPX-FB34 namespace, adding no
 * members.
 */
namespace Zallevia.Firmware.CPX_FB34
{
    public class FirmwareFileManager : CPX.Devices.Profinet.FirmwareFileManager
    {
        public FirmwareFileManager() : base() { }
    }
}
