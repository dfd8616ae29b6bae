/*
 * XML mapping of the applications element, gathering each repeated application child into
 * ApplicationList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public class ApplicationsProxy
    {
        [XmlElement("application")]
        public List<ApplicationProxy> ApplicationList { get; set; }
    }
}
