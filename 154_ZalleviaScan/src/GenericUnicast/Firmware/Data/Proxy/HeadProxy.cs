/*
 * XML mapping of the head element used by both file layouts. The date is kept as raw text and
 * parsed again on each read of DateTime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy
{
    public class HeadProxy
    {
        [XmlArray("whitelist")]
        [XmlArrayItem("env")]
        public List<EnvironmentProxy> Environments;

        [XmlElement("version")]
        public string Version { get; set; }

        /// <summary>
        /// XmlSerializer reads this as an unsigned number, and a missing element leaves it at 0.
        /// </summary>
        [XmlElement("device-family")]
        public uint HardwareTypeId { get; set; }

        [XmlElement("changelog")]
        public List<ChangelogProxy> ChangeLogs { get; set; }

        [XmlElement("date")]
        public string InternalDateTime { get; set; }
        [XmlIgnore]
        public DateTime DateTime
        {
            get
            {
                DateTime dateTime = DateTime.MinValue;
                // TryParse uses the current culture and leaves DateTime.MinValue when the text is
                // missing or cannot be parsed.
                DateTime.TryParse(InternalDateTime, out dateTime);
                return dateTime;
            }
        }

    }
}
