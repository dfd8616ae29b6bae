/*
 * Wraps one firmware file as a tree-list Node. The constructor passes the file's version, the
 * optional status text, its file and its release date (formatted yyyy-MM-dd with invariant
 * culture) to the base Node. It keeps both file-information objects for later reads, and State
 * also sets the node's image id.
 */
using Zallevia.Scan.Forms.TreeList;

namespace Zallevia.Scan.Forms.Internet
{
    public class InternetDeviceFirmwareFileNode : Node
    {
        private int _state;

        #region Properties

        public bool Enabled { get; set; }
        public bool Checked { get; set; }
        public bool ShowCheckBox { get; set; }

        /// <summary>
        /// Progress (Download/Firmware update) in percent
        /// </summary>
        public double Progress { get; set; }

        public int State
        {
            get { return _state; }
            set
            {
                _state = value;
                // Each State assignment also sets ImageId to the same number, including the one
                // made in the constructor.
                ImageId = value;
            }
        }
        public IFileInformationBase FirmwareFile { get; }
        public IFileInformationBase FirmwareFileInfoFromControlFile { get; }
        #endregion

        /// <summary>
        /// firmwareFile must not be null, because the base call reads its Version, File and
        /// ReleaseDate before the constructor body runs.
        /// </summary>
        public InternetDeviceFirmwareFileNode(IFileInformationBase firmwareFile, IFileInformationBase firmwareInfoFromControlFile, int state, string statusText = null)
            : base(firmwareFile.Version, null, statusText, firmwareFile.File, firmwareFile.ReleaseDate.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo), null)
        {
            FirmwareFileInfoFromControlFile = firmwareInfoFromControlFile;
            FirmwareFile = firmwareFile;
            Enabled = true;
            State = state;
        }
    }
}
