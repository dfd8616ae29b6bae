/*
 * Maps the head element: version, device family, date text, whitelist, and the changelog elements
 * repeated directly under head without a wrapper; DateTime turns the date text into local time.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU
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
                DateTime dateTime;
                if (!DateTime.TryParse(Date, out dateTime))
                {
                    return DateTime.MinValue;
                }
                // A value without a zone, e.g. a bare 12:00, is taken as 12:00 UTC before
                // conversion; text that does not parse yields MinValue.
                if (dateTime.Kind == DateTimeKind.Unspecified)
                {
                    dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
                }

                return dateTime.ToLocalTime();
            }
        }
    }
}
