/*
 * Models a user-defined data type entry: Name, Family and Class attributes, an optional CDATA
 * Description, and a Members wrapper holding one Member element per MemberExportData. A null
 * Description or member list is left out.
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
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class DataTypeExportData
    {
        [XmlAttribute(AttributeName = "Name")]
        public string NameAttr { get; set; }

        [XmlAttribute(AttributeName = "Family")]
        public string FamilyAttr { get; set; }

        [XmlAttribute(AttributeName = "Class")]
        public string ClassAttr { get; set; }

        [XmlElement(ElementName = "Description")]
        public DescriptionExportData DescriptionExportDataXml { get; set; }

        [XmlArray(ElementName = "Members")]
        [XmlArrayItem(ElementName = "Member")]
        public List<MemberExportData> MemberExportDataXml { get; set; }
    }
}
