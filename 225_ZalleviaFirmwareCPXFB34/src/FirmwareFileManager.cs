namespace Zallevia.Firmware.CPX_FB34
{
    /// <summary>
    /// Class to manage CPX-FB34 firmware-files.
    /// </summary>
    public class FirmwareFileManager : CPX.Devices.Profinet.FirmwareFileManager
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        public FirmwareFileManager()
        {
        }
    }
}
