/*
 * XML mapping of one firmware element in the multi-firmware layout. Every attribute stays a
 * string, and FirmwareNextGen converts it when read. Env entries sit inside a whitelist wrapper,
 * while application elements appear directly under firmware with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public class FirmwareNextGenProxy
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("index")]
        public string Index { get; set; }

        [XmlAttribute("mandatory")]
        public string Mandatory { get; set; }

        [XmlAttribute("reboot")]
        public string Reboot { get; set; }

        [XmlAttribute("rebootTime")]
        public string RebootTime { get; set; }

        [XmlArray("whitelist")]
        [XmlArrayItem("env")]
        public List<EnvironmentProxy> Environments;

        [XmlElement("application")]
        public List<ApplicationProxy> ApplicationList { get; set; }
    }
}
