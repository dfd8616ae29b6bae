/*
 * Maps a structure member. Name and DataType use their property names as attribute names, and each
 * DataValueMember entry is written as a repeated sibling element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class StructureMemberExportData{
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string DataType { get; set; }
        [XmlElement("DataValueMember")]
        public List<DataValueMember> DataValueMembersXml { get; set; }
    }
}
