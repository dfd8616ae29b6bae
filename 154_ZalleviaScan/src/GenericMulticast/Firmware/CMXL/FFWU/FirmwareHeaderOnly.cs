/*
 * Deserializes the same firmware root as the full model but maps only its version attribute and
 * its head, so the applications element is skipped. ReleaseNotes returns the first changelog note
 * whose language matches, ignoring case, or an empty string when none does.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    [XmlRoot("firmware")]
    public class FirmwareHeaderOnly : Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU.IFirmwareHeader
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("head")]
        public Head Head { get; set; }

        public string ReleaseNotes(string twoLetterIsoLanguage)
        {
            foreach (Changelog changelog in Head.Changelogs)
            {
                if (String.Equals(changelog.Language, twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase))
                    return changelog.Note;
            }
            return string.Empty;
        }
    }
}
