/*
 * Maps one whitelist env element to its key and match attribute strings.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    public class Environment
    {
        [XmlAttribute("key")]
        public string Key { get; set; }
        
        [XmlAttribute("match")]
        public string Match { get; set; }
    }
}
