/*
 * Collects every env element under whitelist into the Environment array.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public class Whitelist
    {
        [XmlElement("env")]
        public Environment[] Environment { get; set; }
    }
}
