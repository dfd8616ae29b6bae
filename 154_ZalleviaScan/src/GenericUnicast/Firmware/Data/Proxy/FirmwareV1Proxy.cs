/*
 * Root XML mapping of the version 1 layout: a firmware element containing a head and an
 * applications element, plus read-only header values derived from the head. The derived properties
 * and FirmwareFile are marked XmlIgnore, so the serializer never reads or writes them.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    [XmlRoot("firmware")]
    public class FirmwareV1Proxy : IFFWUXmlStartingTagProxy
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("head")]
        public HeadProxy Head { get; set; }

        [XmlElement("applications")]
        public ApplicationsProxy Applications { get; set; }

        [XmlIgnore]
        public string FirmwareFile { get; set; }


        [XmlIgnore]
        public uint HardwareTypeId { get { return Head?.HardwareTypeId ?? UInt32.MaxValue; } }
        [XmlIgnore]
        public DateTime ReleaseDate { get { return Head?.DateTime ?? DateTime.MinValue; } }
        [XmlIgnore]
        public string FirmwareVersion { get { return Head?.Version; } }

        public string GetReleaseNote(string language)
        {
            string defaultLanguageReleaseInformation = string.Empty;
            if (Head?.ChangeLogs == null || Head.ChangeLogs.Count == 0) return string.Empty;
            foreach (ChangelogProxy changeLog in Head.ChangeLogs)
            {
                // The text of the last EN entry seen is kept as the fallback, and the first
                // case-insensitive match for the requested language returns at once. For example,
                // with de and EN entries, fr yields the EN text and DE yields the de text.
                if (string.Equals(changeLog.Language, "EN", StringComparison.InvariantCultureIgnoreCase)) defaultLanguageReleaseInformation = changeLog.Text;
                if (string.Equals(changeLog.Language, language, StringComparison.InvariantCultureIgnoreCase)) return changeLog.Text;
            }
            return defaultLanguageReleaseInformation;
        }
    }
}
