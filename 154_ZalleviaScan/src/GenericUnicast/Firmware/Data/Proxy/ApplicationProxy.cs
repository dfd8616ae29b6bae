using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    /// <summary>
    /// XML shape of one application element; the element text holds the gzip-compressed image as
    /// base64.
    /// </summary>
    public class ApplicationProxy
    {
        [XmlAttribute("compressed")]
        public string Compressed { get; set; }

        [XmlAttribute("ids")]
        public string SupportedIdentifiers { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// Ignored by the blob-free serializer, so it is null when only metadata was loaded.
        /// </summary>
        [XmlText()]
        public string Data { get; set; }

        /// <summary>
        /// Extract the from string representated domain(index) id's and convert it to a string array
        /// </summary>
        public string[] GetIndices()
        {
            // Splits on single spaces only and returns null for empty input.
            if (string.IsNullOrEmpty(SupportedIdentifiers) || SupportedIdentifiers.Length == 0) return null;
            return SupportedIdentifiers.Split(' ');
        }
    }
}
