namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;

    /// <summary>
    /// Provides the DataExport behaviour and storage
    /// </summary>
    public class DeviceDataExportInformation
    {
        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath
        {
            // Plain storage with no validation. FilePath and Comment may be null, and ExportFormat
            // starts at its zero value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the device data export format.
        /// </summary>
        /// <value>
        /// The device data export format.
        /// </value>
        public ExportFormat ExportFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment
        {
            get;
            set;
        }
    }
}
