/*
 * Maps one changelog element: its lang attribute and the note text it encloses.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    public class Changelog
    {
        [XmlAttribute("lang")]
        public string Language { get; set; }

        [XmlText]
        public string Note { get; set; }
    }
}
