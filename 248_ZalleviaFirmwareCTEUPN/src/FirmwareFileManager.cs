/*
 * Reuses the Profinet firmware file manager unchanged for the CTEU-PN device namespace.
 */
namespace Zallevia.Firmware.CTEU_PN;

public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
{
    public FirmwareFileManager()
    {
    }
}
