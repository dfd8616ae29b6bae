/*
 * Maps one task: its name, type, priority, watchdog and inhibit flags as text attributes, followed
 * by the programs it schedules.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class TaskExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
        [XmlAttribute(AttributeName="Type")]
        public string TypeAttr { get; set; }
        /// <summary>
        /// Priority and Watchdog are strings, so numeric values are neither parsed nor
        /// range-checked here.
        /// </summary>
        [XmlAttribute(AttributeName="Priority")]
        public string PriorityAttr { get; set; }
        [XmlAttribute(AttributeName="Watchdog")]
        public string WatchdogAttr { get; set; }
        [XmlAttribute(AttributeName="DisableUpdateOutputs")]
        public string DisableUpdateOutputsAttr { get; set; }
        [XmlAttribute(AttributeName="InhibitTask")]
        public string InhibitTaskAttr { get; set; }
        
        /// <summary>
        /// The scheduled programs sit under one ScheduledPrograms element with a ScheduledProgram
        /// child for each entry.
        /// </summary>
        [XmlArray(ElementName="ScheduledPrograms")]
        [XmlArrayItem(ElementName="ScheduledProgram")]
        public List<ScheduledProgramsExportData> ScheduledProgramsExportDataXml { get; set; }
    }
}
