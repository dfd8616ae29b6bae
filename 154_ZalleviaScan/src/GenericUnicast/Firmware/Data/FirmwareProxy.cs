using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    /// <summary>
    /// Represents a .fw document.
    /// </summary>
    [XmlRoot("firmware")]
    public class FirmwareProxy
    {
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the head.
        /// </summary>
        /// <value>
        /// The head.
        /// </value>
        [XmlElement("head")]
        public HeadProxy Head { get; set; }

        /// <summary>
        /// Gets or sets the applications.
        /// </summary>
        /// <value>
        /// The applications.
        /// </value>
        [XmlArray("applications")]
        [XmlArrayItem("application")]
        public List<ApplicationProxy> Applications;

        /// <summary>
        /// Gets the release note for the requested culture.
        /// </summary>
        /// <param name="language">The language.</param>
        public string GetReleaseNote(string language)
        {
            // Returns an empty string, never null, when the head or its change logs are missing.
            if (Head?.ChangeLogs == null || Head.ChangeLogs.Count == 0) return string.Empty;
            foreach (var log in Head.ChangeLogs)
            {
                // Language codes match regardless of case, so "EN" finds "en"; the first matching
                // entry wins.
                if (string.Equals(log.Language, language, StringComparison.InvariantCultureIgnoreCase))
                    return log.Text;
            }
            return string.Empty;
        }
    }
}
