/*
 * Maps array members of tag data. Member carries the Name attribute shared with DataValueMember,
 * so both can sit in one typed list. ArrayMemberExportData adds data type, dimensions and radix
 * attributes, and repeats its Element children directly under the array element, with no wrapper
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class Member
    {
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }

    }

    [Serializable]
    [IgnoreType]
    public class ArrayMemberExportData : Member
    {
        [XmlAttribute(AttributeName = "DataType")]
        public string DataTypeAttr { get; set; }
        [XmlAttribute(AttributeName = "Dimensions")]
        public string DimensionsAttr { get; set; }
        [XmlAttribute(AttributeName = "Radix")]
        public string RadixAttr { get; set; }

        [XmlElement(ElementName = "Element")]
        public List<ArrayMemberElementExportData> ElementExportDataXml { get; set; }
    }
}
