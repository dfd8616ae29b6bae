/*
 * Models the controller's EthernetNetwork element as five string attributes: supervisor mode and
 * precedence, beacon interval and timeout, and the VLAN ID. Each is written as set and left out
 * when null; no value is checked or converted.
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
    public class EthernetNetworkExportData
    {
        [XmlAttribute(AttributeName = "SupervisorModeEnabled")]
        public string SupervisorModeEnabledAttr { get; set; }

        [XmlAttribute(AttributeName = "SupervisorPrecedence")]
        public string SupervisorPrecedenceAttr { get; set; }

        [XmlAttribute(AttributeName = "BeaconInterval")]
        public string BeaconIntervalAttr { get; set; }

        [XmlAttribute(AttributeName = "BeaconTimeout")]
        public string BeaconTimeoutAttr { get; set; }

        [XmlAttribute(AttributeName = "VLANID")]
        public string VLANIDAttr { get; set; }
    }
}
