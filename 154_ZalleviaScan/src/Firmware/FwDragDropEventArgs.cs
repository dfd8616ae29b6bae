using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Event data for a firmware file dropped onto a device in the GUI.
    /// </summary>
    public class FwDragDropEventArgs : System.EventArgs
    {
        /// <summary>
        /// Device of which the firmware file was dropped.
        /// </summary>
        public ScanInformationVar Device { get; private set; }

        /// <summary>
        /// Dropped firmware file.
        /// </summary>
        public string FwFile { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fwFile">Full path and filename of the Dropped firmware file.</param>
        /// <param name="device">Device of which the firmware file was dropped.</param>
        public FwDragDropEventArgs(string fwFile, ScanInformationVar device)
        {
            // The device can only be set here, while the file name can still be changed by
            // handlers.
            Device = device;
            FwFile = fwFile;
        }
    }
}
