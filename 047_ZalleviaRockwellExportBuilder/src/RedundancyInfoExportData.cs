/*
 * Models the controller's RedundancyInfo element as four string attributes: enabled, keeping test
 * edits on switchover, and I/O memory and data table pad percentages. Values are written as given,
 * including the percentages, with no range check; null ones are left out.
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
    public class RedundancyInfoExportData
    {
        [XmlAttribute(AttributeName = "Enabled")]
        public string EnabledAttr { get; set; }

        [XmlAttribute(AttributeName = "KeepTestEditsOnSwitchOver")]
        public string KeepTestEditsOnSwitchOverAttr { get; set; }

        [XmlAttribute(AttributeName = "IOMemoryPadPercentage")]
        public string IOMemoryPadPercentageAttr { get; set; }

        [XmlAttribute(AttributeName = "DataTablePadPercentage")]
        public string DataTablePadPercentageAttr { get; set; }
    }
}
