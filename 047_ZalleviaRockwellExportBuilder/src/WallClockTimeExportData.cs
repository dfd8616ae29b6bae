/*
 * Maps wall clock settings as LocalTimeAdjustment and TimeZone text attributes; neither value is
 * parsed or checked here.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class WallClockTimeExportData{
        [XmlAttribute(AttributeName="LocalTimeAdjustment")]
        public string LocalTimeAdjustmentAttr { get; set; }
        [XmlAttribute(AttributeName="TimeZone")]
        public string TimeZoneAttr { get; set; }
    }
}
