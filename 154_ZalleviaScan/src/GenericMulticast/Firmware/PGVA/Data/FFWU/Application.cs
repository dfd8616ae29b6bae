/*
 * Maps one package application element: type and crc32 attributes, with the element's text carried
 * as the blob.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    public class Application
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("crc32")]
        public string Crc32 { get; set; }

        [XmlText]
        public string Blob { get; set; }
    }
}
