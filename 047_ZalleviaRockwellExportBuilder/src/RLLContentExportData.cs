/*
 * Groups the rungs of a routine; each list entry is written as its own Rung element with no
 * wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class RLLContentExportData{
        [XmlElement(ElementName = "Rung")]
        public List<RungExportData> RungExportDataXml { get; set; }
    }
}
