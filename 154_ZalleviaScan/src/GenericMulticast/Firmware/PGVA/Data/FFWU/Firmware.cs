/*
 * Deserializes the full firmware element: the version attribute, the head, and the application
 * children of the applications wrapper as a list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    [XmlRoot("firmware")]
    public class Firmware : IFirmwareHeader
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("head")]
        public Head Head { get; set; }

        [XmlArray("applications")]
        [XmlArrayItem("application")]
        public List<Application> Applications { get; set; }

        public string ReleaseNotes(string twoLetterIsoLanguage)
        {
            foreach (var changelog in Head.Changelogs)
            {
                // The first changelog whose lang matches, ignoring case, wins; with no match the
                // result is an empty string.
                if (string.Equals(changelog.Language, twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase))
                {
                    return changelog.Note;
                }
            }

            return string.Empty;
        }
    }
}
