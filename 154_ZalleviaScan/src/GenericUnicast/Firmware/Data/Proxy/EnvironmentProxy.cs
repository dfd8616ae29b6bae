/*
 * XML mapping of one whitelist env element, keeping its key and match attributes as strings.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public class EnvironmentProxy
    {
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("match")]
        public string Match { get; set; }

    }
}
