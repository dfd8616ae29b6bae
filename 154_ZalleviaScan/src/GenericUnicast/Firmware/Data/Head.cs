using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    /// <summary>
    /// Same shape as HeadProxy, except that Version has no XmlElement name, so it maps to an
    /// element named "Version".
    /// </summary>
    public class Head
    {
        public string Version { get; set; }

        [XmlArray("whitelist")]
        [XmlArrayItem("env")]
        public List<EnvironmentProxy> Environments;

        /// <summary>
        /// Serialization fails if device-family is not an unsigned integer, for example a negative
        /// value.
        /// </summary>
        [XmlElement("device-family")]
        public uint HardwareTypeId { get; set; }

        /// <summary>
        /// Without XmlArray, each changelog element sits directly under the head rather than inside
        /// a wrapper element.
        /// </summary>
        [XmlElement("changelog")]
        public List<ChangelogProxy> ChangeLogs { get; set; }

        [XmlElement("date")]
        public string InternalDateTime { get; set; }

        [XmlIgnore]
        public DateTime DateTime
        {
            get
            {
                // A missing or unparsable date gives DateTime.MinValue rather than an exception;
                // parsing uses the current culture.
                DateTime date = DateTime.MinValue;
                DateTime.TryParse(InternalDateTime, out date);
                return date;
            }
        }
    }

    /// <summary>
    /// Represents a device environment.
    /// </summary>
    public class EnvironmentProxy
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [XmlAttribute("key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the match.
        /// </summary>
        /// <value>
        /// The match.
        /// </value>
        [XmlAttribute("match")]
        public string Match { get; set; }
    }

    /// <summary>
    /// Represents an application as described by the body of a .fw file.
    /// </summary>
    public class ApplicationProxy
    {
        /// <summary>
        /// A value which indicates whether the application section is 
        /// compressed.
        /// </summary>
        [XmlAttribute("compressed")]
        public string Compressed { get; set; }

        /// <summary>
        /// Gets or sets the indices.
        /// </summary>
        /// <value>
        /// The indices.
        /// </value>
        [XmlAttribute("ids")]
        public string SupportedIndices { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// Gets the supported indices.
        /// </summary>
        public string[] GetIndices()
        {
            // Returns null rather than an empty array when no ids are given; the second check adds
            // nothing beyond IsNullOrEmpty.
            if (string.IsNullOrEmpty(SupportedIndices) || SupportedIndices.Length == 0) return null;
            // Ids are separated by single spaces; repeated spaces produce empty entries.
            return SupportedIndices.Split(' ');
        }
    }

    /// <summary>
    /// Represents a change log.
    /// </summary>
    public class ChangelogProxy
    {
        [XmlAttribute("lang")]
        public string Language { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    /// <summary>
    /// Deserialized form of the head element: version, allowed environments, device family, release
    /// notes and date.
    /// </summary>
    public class HeadProxy
    {
        [XmlElement("version")]
        public string Version { get; set; }

        [XmlArray("whitelist")]
        [XmlArrayItem("env")]
        public List<EnvironmentProxy> Environments;

        [XmlElement("device-family")]
        public uint HardwareTypeId { get; set; }

        /// <summary>
        /// Each repeated changelog element under head is added directly to this list.
        /// </summary>
        [XmlElement("changelog")]
        public List<ChangelogProxy> ChangeLogs { get; set; }

        [XmlElement("date")]
        public string InternalDateTime { get; set; }

        /// <summary>
        /// Not serialized; reads InternalDateTime, giving DateTime.MinValue when it is missing or
        /// unparsable.
        /// </summary>
        [XmlIgnore]
        public DateTime DateTime
        {
            get
            {
                DateTime date = DateTime.MinValue;
                DateTime.TryParse(InternalDateTime, out date);
                return date;
            }
        }
    }
}
