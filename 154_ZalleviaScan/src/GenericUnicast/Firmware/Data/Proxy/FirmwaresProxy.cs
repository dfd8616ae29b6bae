/*
 * Root XML mapping of the multi-firmware layout: a firmwares element holding a head and repeated
 * firmware elements. It offers the same head-derived values as the version 1 root. Members marked
 * XmlIgnore are computed or set in code rather than taken from the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    [XmlRoot("firmwares")]
    public class FirmwaresProxy : IFFWUXmlStartingTagProxy
    {
        /// <summary>
        /// Firmware elements sit directly under firmwares, with no wrapper element.
        /// </summary>
        [XmlElement("firmware")]
        public List<FirmwareNextGenProxy> Firmwares;

        [XmlAttribute("version")]
        public string Version { get; set; }
        [XmlIgnore]
        public uint HardwareTypeId { get { return Head?.HardwareTypeId ?? UInt32.MaxValue; } }
        [XmlIgnore]
        public DateTime ReleaseDate { get { return Head?.DateTime ?? DateTime.MinValue; } }
        [XmlIgnore]
        public string FirmwareVersion { get { return Head?.Version; } }

        [XmlElement("head")]
        public HeadProxy Head { get; set; }
        [XmlIgnore]
        public string FirmwareFile { get; set; }

        /// <summary>
        /// Lookup order: an exact language match wins at once, otherwise the text of the last EN
        /// entry, otherwise an empty string. A request for EN stops at the first EN entry.
        /// </summary>
        public string GetReleaseNote(string language)
        {
            string defaultLanguageReleaseInformation = string.Empty;
            if (Head?.ChangeLogs == null || Head.ChangeLogs.Count == 0) return string.Empty;
            foreach (ChangelogProxy changeLog in Head.ChangeLogs)
            {
                if (string.Equals(changeLog.Language, "EN", StringComparison.InvariantCultureIgnoreCase)) defaultLanguageReleaseInformation = changeLog.Text;
                if (string.Equals(changeLog.Language, language, StringComparison.InvariantCultureIgnoreCase)) return changeLog.Text;
            }
            return defaultLanguageReleaseInformation;
        }

    }
}
