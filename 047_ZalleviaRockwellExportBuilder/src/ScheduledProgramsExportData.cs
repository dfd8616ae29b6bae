/*
 * Holds one scheduled program entry of a task, carrying just a Name attribute as text.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class ScheduledProgramsExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
    }
}
