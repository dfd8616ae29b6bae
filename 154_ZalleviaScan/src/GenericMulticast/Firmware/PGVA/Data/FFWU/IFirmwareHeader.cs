/*
 * Declares the same header shape for this namespace: a version attribute, a head element and
 * release notes by two-letter language code.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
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
