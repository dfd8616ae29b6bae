/*
 * A single-value member of a tag structure. Name comes from Member, and the DataType, Radix and
 * Value attributes are named after their properties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class DataValueMember : Member
    {
        [XmlAttribute]
        public string DataType { get; set; }

        [XmlAttribute]
        public string Radix { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
