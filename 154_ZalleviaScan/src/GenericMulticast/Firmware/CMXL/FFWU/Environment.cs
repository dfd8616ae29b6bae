/*
 * Maps one whitelist env element, reading its key and match attributes as plain strings.
 */
using System;
using System.Xml.Serialization;


namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public class Environment
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("match")]
        public String Match { get; set; }
    }
}
