/*
 * Reads the same firmware root as the full model but declares no applications member, so
 * XmlSerializer skips those elements and only version and head are kept.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    [XmlRoot("firmware")]
    public class FirmwareHeaderOnly : IFirmwareHeader
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("head")]
        public Head Head { get; set; }

        public string ReleaseNotes(string twoLetterIsoLanguage)
        {
            foreach (var changelog in Head.Changelogs)
            {
                // The first case-insensitive lang match wins, otherwise the result is empty.
                if (string.Equals(changelog.Language, twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase))
                {
                    return changelog.Note;
                }
            }

            return string.Empty;
        }
    }
}
