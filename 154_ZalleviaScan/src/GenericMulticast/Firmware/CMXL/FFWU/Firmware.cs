/*
 * Models the root element of a full firmware package: its version attribute, its head element with
 * metadata and changelogs, and its applications list. ReleaseNotes walks the head's changelogs in
 * order and returns the first note whose lang matches, ignoring case, so "EN" matches lang="en".
 * With no match it returns an empty string.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    [XmlRoot("firmware")]
    public class Firmware : Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU.IFirmwareHeader
    {
        #region Properties

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("head")]
        public Head Head { get; set; }

        [XmlArray("applications")]
        [XmlArrayItem("application")]
        public List<Application> Applications { get; set; }

        public string ReleaseNotes(string twoLetterIsoLanguage)
        {
            foreach (Changelog changelog in Head.Changelogs)
            {
                if (String.Equals(changelog.Language, twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase))
                    return changelog.Note;
            }
            return string.Empty;
        }
        #endregion
    }
}
