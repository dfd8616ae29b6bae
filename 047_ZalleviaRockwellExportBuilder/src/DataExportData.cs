/*
 * Models a tag's Data element, which can carry CDATA text and the Structure, DataValue, Array and
 * MessageParameters children; any null child is left out. The text is stored in Content and
 * written through CDataContent, the same CDATA pattern as CDataContentBase, and
 * ShouldSerializeCDataContent drops the text when Content is null. MessageParameters holds the
 * attributes of the message parameters element.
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
    public class DataExportData
    {
        [XmlAttribute(AttributeName = "Format")]
        public string FormatAttr { get; set; }

        [XmlIgnore] public string Content { get; set; }
        [XmlText]
        public XmlNode[] CDataContent
        {
            get
            {
                // The new XmlDocument serves only as a factory for the CDATA node; the node is not
                // added to it.
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(Content) };
            }
     
            set
            {
                if (value == null)
                {
                    Content = null;
                    return;
                }
     
                if (value.Length != 1)
                    throw new InvalidOperationException(String.Format("Invalid array length {0}", value.Length));
     
                Content = value[0].Value;
            }
        }

        /// <summary>
        /// XmlSerializer calls this by naming convention before writing CDataContent. Returning
        /// false omits the text node, so a Data element that holds only a child element gets no
        /// empty CDATA.
        /// </summary>
        public bool ShouldSerializeCDataContent()
        {
            return Content != null;
        }

        [XmlElement(ElementName = "Structure")]
        public DataStructureExportData DataStructureExportDataXml { get; set; }

        [XmlElement(ElementName = "DataValue")]
        public DataValueMember DataValueMemberXml { get; set; }

        [XmlElement(ElementName = "Array")]
        public ArrayMemberExportData ArrayMemberExportDataXml { get; set; }

        [XmlElement]
        public MessageParameters MessageParameters { get; set; }
    }
    [Serializable]
    [IgnoreType]
    public class MessageParameters
    {
        /// <summary>
        /// Attributes without a name take the property name. The int properties have no
        /// ShouldSerialize method, so they are always written, an unset one as "0"; null strings
        /// are left out.
        /// </summary>
        [XmlAttribute]
        public string MessageType { get; set; }

        [XmlAttribute]
        public int RequestedLength { get; set; }

        [XmlAttribute]
        public int ConnectedFlag { get; set; }

        [XmlAttribute]
        public string ConnectionPath { get; set; }

        [XmlAttribute]
        public int CommTypeCode { get; set; }

        [XmlAttribute]
        public string ServiceCode { get; set; }

        [XmlAttribute]
        public string ObjectType { get; set; }

        [XmlAttribute]
        public int TargetObject { get; set; }

        [XmlAttribute]
        public string AttributeNumber { get; set; }

        [XmlAttribute]
        public int LocalIndex { get; set; }

        [XmlAttribute]
        public string LocalElement { get; set; }

        [XmlAttribute]
        public string CacheConnections { get; set; }

        [XmlAttribute]
        public string LargePacketUsage { get; set; }
    }
}
