using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    /// <summary>
    /// One embedded file of a CMXL package: where it goes on the device (target folder and file name), how the
    /// base64 text in Blob is packed ("none" or "zip") and its checksum.
    /// </summary>
    public class Application
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("crc32")]
        public string Crc32 { get; set; }

        [XmlAttribute("target")]
        public string Target { get; set; }

        [XmlAttribute("filename")]
        public string Filename { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("compressed")]
        public string Compressed { get; set; }

        [XmlText]
        public string Blob { get; set; }
    }
}
