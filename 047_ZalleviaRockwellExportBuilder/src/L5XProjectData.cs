/*
 * Root of the exported L5X file. XmlRoot makes the document element RSLogix5000Content, and its
 * string properties become that element's attributes. The controller data nests inside as the
 * Controller element, so serializing an instance of this type produces the whole project tree.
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
    [XmlRoot(ElementName = "RSLogix5000Content")]
    public class L5XProjectData
    {
        [XmlAttribute(AttributeName = "SchemaRevision")]
        public string SchemaRevisionAttr { get; set; }

        [XmlAttribute(AttributeName = "SoftwareRevision")]
        public string SoftwareRevisionAttr { get; set; }

        [XmlAttribute(AttributeName = "TargetName")]
        public string TargetNameAttr { get; set; }

        [XmlAttribute(AttributeName = "TargetType")]
        public string TargetTypeAttr { get; set; }

        [XmlAttribute(AttributeName = "ContainsContext")]
        public string ContainsContextAttr { get; set; }

        [XmlAttribute(AttributeName = "Owner")]
        public string OwnerAttr { get; set; }

        [XmlAttribute(AttributeName = "ExportDate")]
        public string ExportDateAttr { get; set; }

        [XmlAttribute(AttributeName = "ExportOptions")]
        public string ExportOptionsAttr { get; set; }

        /// <summary>
        /// Alias over ControllerExportDataXml with no storage of its own. XmlIgnore keeps it from
        /// writing a second Controller element, and both names read and set the same object.
        /// </summary>
        [XmlIgnore]
        public ControllerExportData ControllerExportData
        {
            get { return ControllerExportDataXml; }
            set { ControllerExportDataXml = value; }
        }
        [XmlElement(ElementName = "Controller")]
        public ControllerExportData ControllerExportDataXml { get; set; }

    }
}
