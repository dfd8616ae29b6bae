namespace Zallevia.Firmware.CPX_FB34
{
    /// <summary>
    /// Class to manage CPX-FB34 firmware variables.
    /// </summary>
    public class FirmwareVar : CPX.Devices.Profinet.FirmwareVar
    {
        /// <summary>
        /// The constructor.
        /// </summary>
		public FirmwareVar()
        {
        }
    }
}
