/*
 * Describes the root "data_tree" XML element: a name and type from the base class, node ID field
 * and protocol attributes, an optional "config" element, a "property_alias" list and one
 * "data_type" tree. The constructor fills the alias list with six pairs of display label and
 * attribute name, so a new model serializes them without further setup. ConfigFileName is an
 * unserialized view onto the nested Config, whose filename is stored as the "filename_source1"
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    [XmlRoot("data_tree", IsNullable = false)]
    public class DSDataModel : DSDataBase
    {
        #region models
        public const string DSDataType_ElementName = "data_type";

        public const string DSDataTypePropertyDefinition_TagName      = "tagName";
        public const string DSDataTypePropertyDefinition_TypeName     = "typeName";
        public const string DSDataTypePropertyDefinition_ArraySize    = "arraySize";
        public const string DSDataTypePropertyDefinition_IcomType     = "icomType";
        public const string DSDataTypePropertyDefinition_TagUri       = "tagURI";
        public const string DSDataTypePropertyDefinition_Encoding     = "info51";

        /// <summary>
        /// Each alias pairs a label with an attribute name; for example "info51" is labelled
        /// "Encoding", which matches the attribute that DSDataType writes for its Encoding.
        /// </summary>
        public DSDataModel()
        {
            PropertyAliases = new List<DSDataTypePropertyDefinition>
            {
                new DSDataTypePropertyDefinition() { Display = "Tag name", Name = DSDataTypePropertyDefinition_TagName },
                new DSDataTypePropertyDefinition() { Display = "Device data type", Name = DSDataTypePropertyDefinition_TypeName },
                new DSDataTypePropertyDefinition() { Display = "Array size", Name = DSDataTypePropertyDefinition_ArraySize },
                new DSDataTypePropertyDefinition() { Display = "Data type", Name = DSDataTypePropertyDefinition_IcomType },
                new DSDataTypePropertyDefinition() { Display = "Tag URI", Name = DSDataTypePropertyDefinition_TagUri },
                new DSDataTypePropertyDefinition() { Display = "Encoding", Name = DSDataTypePropertyDefinition_Encoding }
            };
        }

        [XmlIgnore]
        public string ConfigFileName
        {
            get
            {
                if (_Config == null)
                {
                    return string.Empty;
                }

                return _Config.Filename;
            }
            // Setting replaces the whole Config object. Setting null stores a Config with a null
            // Filename, so the getter then returns null rather than the empty string.
            set
            {
                _Config = new Config { Filename = value };
            }
        }

        [XmlAttribute(AttributeName = "nodeIDField")]
        public string NodeIDField
        {
            get; set;
        }

        [XmlAttribute(AttributeName = "protocolName")]
        public string ProtocolName
        {
            get; set;
        }

        [XmlElement(ElementName = "config")]
        public Config _Config { get; set; }

        public class Config
        {
            [XmlAttribute(AttributeName = "filename_source1")]
            public string Filename { get; set; }
        }

        /// <summary>
        /// Each alias item is written as a "property" element, a name taken from the XmlType on
        /// DSDataTypePropertyDefinition.
        /// </summary>
        [XmlArray("property_alias")]
        public List<DSDataTypePropertyDefinition> PropertyAliases { get; set; }

        /// <summary>
        /// The content of this element comes from DSDataType.WriteXml.
        /// </summary>
        [XmlElement(ElementName = "data_type")]
        public DSDataType DataType { get; set; }
        #endregion
    }
}
