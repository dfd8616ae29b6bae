/*
 * Carries the name and type that every data-tree element writes as its "name" and "type" XML
 * attributes.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    public class DSDataBase
    {
        #region Models
        /// <summary>
        /// Attribute names reused by DSDataType.WriteXml, which writes its attributes by hand.
        /// </summary>
        public const string DSDataTypeProperty_Name       = "name";
        public const string DSDataTypeProperty_Type       = "type";

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "type")]
        public DSDataTypeType Type { get; set; }
        #endregion
    }
}
