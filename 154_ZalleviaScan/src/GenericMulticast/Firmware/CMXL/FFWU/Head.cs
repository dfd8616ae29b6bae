/*
 * Holds the head element's metadata, which is version, device family, changelogs, date text and
 * whitelist, and converts the date text into local time.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public class Head
    {
        [XmlElement("version")]
        public string Version { get; set; }

        [XmlElement("device-family")]
        public string DeviceFamily { get; set; }

        [XmlElement("changelog")]
        public Changelog[] Changelogs { get; set; }

        [XmlElement("date")]
        public string Date { get; set; }

        [XmlElement("whitelist")]
        public Whitelist Whitelist { get; set; }

        public DateTime DateTime
        {
            get
            {
                // The date is parsed with the invariant culture. Text without zone information is
                // taken as UTC and then converted to local time. Text carrying an offset or Z is
                // already converted to local time by Parse, so ToLocalTime leaves it unchanged.
                DateTime dt = DateTime.Parse(Date, CultureInfo.InvariantCulture);
                if (dt.Kind == DateTimeKind.Unspecified)
                {
                    dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                }
                return dt.ToLocalTime();
            }
        }
    }
}
