/*
 * XML mapping of a changelog element: its lang attribute and its text content.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public class ChangelogProxy
    {
        [XmlAttribute("lang")]
        public string Language { get; set; }

        [XmlText]
        public string Text { get; set; }
    }
}
