/*
 * Models one Member element inside a data type's Members list, with its attributes as optional
 * strings and an optional CDATA Description.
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
    public class MemberExportData
    {
        [XmlAttribute(AttributeName = "Name")]
        public string NameAttr { get; set; }

        [XmlAttribute(AttributeName = "DataType")]
        public string DataTypeAttr { get; set; }

        /// <summary>
        /// This attribute is named Dimension, while ArrayMemberExportData writes Dimensions; the
        /// two classes are not interchangeable.
        /// </summary>
        [XmlAttribute(AttributeName = "Dimension")]
        public string DimensionAttr { get; set; }

        [XmlAttribute(AttributeName = "Radix")]
        public string RadixAttr { get; set; }

        [XmlAttribute(AttributeName = "Hidden")]
        public string HiddenAttr { get; set; }

        [XmlAttribute(AttributeName = "Target")]
        public string TargetAttr { get; set; }

        [XmlAttribute(AttributeName = "BitNumber")]
        public string BitNumberAttr { get; set; }

        [XmlAttribute(AttributeName = "ExternalAccess")]
        public string ExternalAccessAttr { get; set; }

        /// <summary>
        /// Same object as DescriptionExportDataXml. The ignored alias gives code a plain name,
        /// while only the Xml-suffixed property is serialized, so the Description element appears
        /// once.
        /// </summary>
        [XmlIgnore]
        public DescriptionExportData DescriptionExportData
        {
            get { return DescriptionExportDataXml; }
            set { DescriptionExportDataXml = value; }
        }
        [XmlElement(ElementName = "Description")]
        public DescriptionExportData DescriptionExportDataXml { get; set; }
    }
}
