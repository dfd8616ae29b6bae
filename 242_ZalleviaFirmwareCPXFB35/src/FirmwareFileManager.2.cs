namespace Zallevia.Firmware.CPX_FB35
{
    /// <summary>
    /// Provides functions for handling firmware ("FSTO" files).
    /// </summary>
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
    }
}
