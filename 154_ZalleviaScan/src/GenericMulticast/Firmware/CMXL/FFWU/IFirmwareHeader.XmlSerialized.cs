/*
 * Describes a firmware header mapped to XML, with a version attribute, a head element and release
 * notes looked up by two-letter language code.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public interface IFirmwareHeader
    {
        [XmlAttribute("version")]
        string Version { get; set; }

        [XmlElement("head")]
        Head Head { get; set; }

        string ReleaseNotes(string twoLetterIsoLanguage);
    }
}
