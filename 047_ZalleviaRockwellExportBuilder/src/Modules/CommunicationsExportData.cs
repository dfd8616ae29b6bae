/*
 * Maps a module's Communications element: connection sizes as text attributes, an optional
 * ConfigTag child and the list of connections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Rockwell.Export.Builder.Connections;
using ConnectionExportData = Zallevia.Rockwell.Export.Builder.Connections.ConnectionExportData;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class CommunicationsExportData{
        [XmlAttribute(AttributeName="CommMethod")]
        public string CommMethodAttr { get; set; }
        [XmlAttribute(AttributeName="PrimCxnInputSize")]
        public string PrimCxnInputSizeAttr { get; set; }
        [XmlAttribute(AttributeName="PrimCxnOutputSize")]
        public string PrimCxnOutputSizeAttr { get; set; }
        [XmlAttribute(AttributeName="SecCxnInputSize")]
        public string SecCxnInputSizeAttr { get; set; }
        [XmlElement(ElementName="ConfigTag")]
        public ConfigTagExportData ConfigTagExportDataXml { get; set; }
        /// <summary>
        /// XmlArray wraps the list in one Connections element with a Connection child for each
        /// entry. A null list leaves out the wrapper, and an empty list writes the wrapper with no
        /// children.
        /// </summary>
        [XmlArray(ElementName="Connections")]
        [XmlArrayItem(ElementName="Connection")]
        public List<ConnectionExportData> ConnectionsExportDataXml { get; set; }
    }
}
