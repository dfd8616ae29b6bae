/*
 * Represents one node of the data type tree and writes itself to XML by hand through
 * IXmlSerializable. WriteXml writes the node's attributes, then writes each child as a nested
 * "data_type" element, recursing down the tree. Reading is not supported: ReadXml throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    public class DSDataType : DSDataBase, IXmlSerializable
    {
        #region Models
        public List<DSDataType> Children { get; set; }
        public string TypeName
        {
            get; set;
        }

        public string TagName
        {
            get; set;
        }

        public string IComType
        {
            get; set;
        }

        public string TagUri
        {
            get; set;
        }

        public string ArraySize
        {
            get; set;
        }

        public string Encoding
        {
            get; set;
        }
        #endregion
        #region XML serialization
        protected void SerializeAttribute(XmlWriter writer, string attrName, string attrValue)
        {
            // Null values are skipped, so an unset property leaves no attribute, while an empty
            // string is still written.
            if (writer == null ||
                string.IsNullOrWhiteSpace(attrName) ||
                attrValue == null)
            {
                return;
            }

            writer.WriteAttributeString(attrName, attrValue);
        }

        /// <summary>
        /// No schema is supplied; XmlSerializer takes null from this method.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The caller has already opened this node's element. All attributes go out before any
        /// child element, since attributes cannot follow element content.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer)
        {
            SerializeAttribute(writer, DSDataType.DSDataTypeProperty_Name, Name);
            SerializeAttribute(writer, "typeName", TypeName);
            SerializeAttribute(writer, "tagName", TagName);
            SerializeAttribute(writer, "icomType", IComType);
            SerializeAttribute(writer, "tagURI", TagUri);
            SerializeAttribute(writer, "info51", Encoding);
            SerializeAttribute(writer, DSDataType.DSDataTypeProperty_Type, Type.ToString());
            SerializeAttribute(writer, "size", ArraySize);
            if (Children != null)
            {
                foreach (var item in Children)
                {
                    // Children are wrapped here because each child's WriteXml writes only the
                    // inside of its element.
                    writer.WriteStartElement("data_type");
                    item.WriteXml(writer);
                    writer.WriteEndElement();
                }
            }
        }
        #endregion
    }
}
