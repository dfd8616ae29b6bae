using System;
using System.Globalization;

namespace Zallevia.CmmpAs.Firmwaredownload.Firmwaredownload {
    /// <summary>
    /// Firmware Info of the CMMP-AS.
    /// </summary>
    public class FirmwareInfo {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid { get; set; }
        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public long FwVersion { get; set; }
        /// <summary>
        /// Gets or sets the custom.
        /// </summary>
        /// <value>The custom.</value>
        public long FwCustom { get; set; }
        /// <summary>
        /// Gets or sets the release.
        /// </summary>
        /// <value>The release.</value>
        public long FwRelease { get; set; }
        /// <summary>
        /// Gets or sets the family id.
        /// </summary>
        /// <value>The family id.</value>
        public long FamilyId { get; set; }
        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public string FirmwareVersion => string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}.{4}", FwVersion >> 16, FwVersion & 0xFFFF, FwCustom, FwRelease >> 16, FwRelease & 0xFFFF);
        /// <summary>
        /// Gets or sets the name of the firmware file.
        /// </summary>
        /// <value>The name of the firmware file.</value>
        public string FirmwareFileName { get; set; }
        /// <summary>
        /// Gets or sets the file creation date.
        /// </summary>
        /// <value>The file creation date.</value>
        public DateTime FileCreationDate { get; set; }
        /// <summary>
        /// Gets or sets the header version.
        /// </summary>
        /// <value>The header version.</value>
        public string HeaderVersion { get; set; }
        /// <summary>
        /// Gets or sets the hw version minimum.
        /// </summary>
        /// <value>The hw version minimum.</value>
        public long HwVersionMin { get; set; }
        /// <summary>
        /// Gets or sets the hw version maximum.
        /// </summary>
        /// <value>The hw version maximum.</value>
        public long HwVersionMax { get; set; }
        /// <summary>
        /// Gets or sets the plugin version minimum.
        /// </summary>
        /// <value>The plugin version minimum.</value>
        public long PluginVersionMin { get; set; }
        /// <summary>
        /// Gets or sets the plugin version maximum.
        /// </summary>
        /// <value>The plugin version maximum.</value>
        public long PluginVersionMax { get; set; }
    }
}
