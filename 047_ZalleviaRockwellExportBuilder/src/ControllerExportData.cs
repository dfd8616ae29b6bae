/*
 * Models the Controller element of the L5X project. Its string properties become attributes, each
 * left out when null. Single objects become child elements, and lists become a wrapper element
 * holding one item element per entry. XmlSerializer writes these children in the order they are
 * declared, so moving a property changes the element order in the output. Trends and data logs are
 * kept in memory only.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.Rockwell.Export.Builder.Modules;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class ControllerExportData
    {
        [XmlAttribute(AttributeName = "Use")]
        public string UseAttr { get; set; }

        [XmlAttribute(AttributeName = "Name")]
        public string NameAttr { get; set; }

        [XmlAttribute(AttributeName = "ProcessorType")]
        public string ProcessorTypeAttr { get; set; }

        [XmlAttribute(AttributeName = "MajorRev")]
        public string MajorRevAttr { get; set; }

        [XmlAttribute(AttributeName = "MinorRev")]
        public string MinorRevAttr { get; set; }

        [XmlAttribute(AttributeName = "TimeSlice")]
        public string TimeSliceAttr { get; set; }

        [XmlAttribute(AttributeName = "ShareUnusedTimeSlice")]
        public string ShareUnusedTimeSliceAttr { get; set; }

        [XmlAttribute(AttributeName = "ProjectCreationDate")]
        public string ProjectCreationDateAttr { get; set; }

        [XmlAttribute(AttributeName = "LastModifiedDate")]
        public string LastModifiedDateAttr { get; set; }

        [XmlAttribute(AttributeName = "SFCExecutionControl")]
        public string SFCExecutionControlAttr { get; set; }

        [XmlAttribute(AttributeName = "SFCRestartPosition")]
        public string SFCRestartPositionAttr { get; set; }

        [XmlAttribute(AttributeName = "SFCLastScan")]
        public string SFCLastScanAttr { get; set; }

        [XmlAttribute(AttributeName = "ProjectSN")]
        public string ProjectSNAttr { get; set; }

        [XmlAttribute(AttributeName = "MatchProjectToController")]
        public string MatchProjectToControllerAttr { get; set; }

        [XmlAttribute(AttributeName = "CanUseRPIFromProducer")]
        public string CanUseRPIFromProducerAttr { get; set; }

        [XmlAttribute(AttributeName = "InhibitAutomaticFirmwareUpdate")]
        public string InhibitAutomaticFirmwareUpdateAttr { get; set; }

        [XmlAttribute(AttributeName = "PassThroughConfiguration")]
        public string PassThroughConfigurationAttr { get; set; }

        [XmlAttribute(AttributeName = "DownloadProjectDocumentationAndExtendedProperties")]
        public string DownloadProjectDocumentationAndExtendedPropertiesAttr { get; set; }

        [XmlAttribute(AttributeName = "DownloadProjectCustomProperties")]
        public string DownloadProjectCustomPropertiesAttr { get; set; }

        [XmlAttribute(AttributeName = "ReportMinorOverflow")]
        public string ReportMinorOverflowAttr { get; set; }

        /// <summary>
        /// Single-object children such as RedundancyInfo, Security and SafetyInfo are left out when
        /// null.
        /// </summary>
        [XmlElement(ElementName = "RedundancyInfo")]
        public RedundancyInfoExportData RedundancyInfoExportDataXml { get; set; }

        [XmlElement(ElementName = "Security")]
        public SecurityExportData SecurityExportDataXml { get; set; }

        [XmlElement(ElementName = "SafetyInfo")]
        public SafetyInfoExportData SafetyInfoExportDataXml { get; set; }

        /// <summary>
        /// A null list leaves out the DataTypes wrapper entirely, while an empty list writes an
        /// empty DataTypes element; the same holds for every XmlArray list below.
        /// </summary>
        [XmlArray(ElementName = "DataTypes")]
        [XmlArrayItem(ElementName = "DataType")]
        public List<DataTypeExportData> DataTypesExportDataXml { get; set; }

        /// <summary>
        /// The positional constructor form sets the same element names as the named form used
        /// elsewhere.
        /// </summary>
        [XmlArray("Modules")]
        [XmlArrayItem("Module")]
        public List<ModuleExportData> ModulesExportDataXml { get; set; }

        /// <summary>
        /// Written only when an instance is set; its empty type then yields an empty
        /// AddOnInstructionDefinitions element.
        /// </summary>
        [XmlElement(ElementName = "AddOnInstructionDefinitions")]
        public AddOnInstructionDefinitionsExportData AddOnInstructionDefinitionsExportDataXml { get; set; }

        /// <summary>
        /// The blank line does not matter: both attributes still apply to TagsExportDataXml, giving
        /// a Tags wrapper with Tag items.
        /// </summary>
        [XmlArray(ElementName = "Tags")]
        [XmlArrayItem(ElementName = "Tag")]

        public List<TagExportData> TagsExportDataXml { get; set; }

        [XmlArray(ElementName = "Programs")]
        [XmlArrayItem(ElementName = "Program")]
        public List<ProgramExportData> ProgramsExportDataXml { get; set; }

        [XmlArray(ElementName = "Tasks")]
        [XmlArrayItem(ElementName = "Task")]
        public List<TaskExportData> TasksExportDataXml { get; set; }

        /// <summary>
        /// CST carries only the MasterID attribute.
        /// </summary>
        [XmlElement(ElementName = "CST")]
        public CSTExportData CSTExportDataXml { get; set; }

        [XmlElement(ElementName = "WallClockTime")]
        public WallClockTimeExportData WallClockTimeExportDataXml { get; set; }

        /// <summary>
        /// XmlIgnore keeps trends out of both writing and loading, so anything stored here is lost
        /// on a save-and-read round trip.
        /// </summary>
        [XmlIgnore]
        public List<TrendExportData> TrendsExportDataXml { get; set; }

        /// <summary>
        /// Same as trends: held in memory only, never written or read.
        /// </summary>
        [XmlIgnore]
        public List<DataLogExportData> DataLogsExportDataXml { get; set; }

        [XmlElement(ElementName = "TimeSynchronize")]
        public TimeSynchronizeExportData TimeSynchronizeExportDataXml { get; set; }

        /// <summary>
        /// Each port becomes an EthernetPort element inside one EthernetPorts wrapper, placed after
        /// TimeSynchronize and before EthernetNetwork in the output.
        /// </summary>
        [XmlArray(ElementName = "EthernetPorts")]
        [XmlArrayItem(ElementName = "EthernetPort")]
        public List<EthernetPortExportData> EthernetPortsExportDataXml { get; set; }

        [XmlElement(ElementName = "EthernetNetwork")]
        public EthernetNetworkExportData EthernetNetworkExportDataXml { get; set; }
    }
}
