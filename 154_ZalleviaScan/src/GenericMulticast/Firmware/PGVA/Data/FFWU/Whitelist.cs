/*
 * Collects the env elements repeated directly under whitelist, without a wrapper element.
 */
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
{
    public class Whitelist
    {
        [XmlElement("env")]
        public Environment[] Environment { get; set; }
    }
}
