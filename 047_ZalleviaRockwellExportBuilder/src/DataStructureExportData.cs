/*
 * Models a Structure element inside tag data, with Name and DataType attributes and its members as
 * direct children.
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
    public class DataStructureExportData
    {
        [XmlAttribute(AttributeName = "Name")]
        public string NameAttr { get; set; }

        [XmlAttribute(AttributeName = "DataType")]
        public string DataTypeAttr { get; set; }

        /// <summary>
        /// The runtime type picks the element name: ArrayMemberExportData is written as ArrayMember
        /// and DataValueMember as DataValueMember. On load, the element name picks the type back.
        /// Only these two Member subclasses are mapped.
        /// </summary>
        [XmlElement(ElementName = "ArrayMember", Type = typeof(ArrayMemberExportData))]
        [XmlElement(ElementName = "DataValueMember", Type = typeof(DataValueMember))]
        public List<Member> MemberExportDataXml { get; set; }

        [XmlElement(ElementName = "StructureMember")]
        public List<StructureMemberExportData> StructureMembersXml { get; set; }
    }
}
