/*
 * One EthernetPort element of the controller's EthernetPorts list, with Port, Label and
 * PortEnabled as string attributes; null ones are left out and nothing is validated.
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
    public class EthernetPortExportData
    {
        [XmlAttribute(AttributeName = "Port")]
        public string PortAttr { get; set; }

        [XmlAttribute(AttributeName = "Label")]
        public string LabelAttr { get; set; }

        [XmlAttribute(AttributeName = "PortEnabled")]
        public string PortEnabledAttr { get; set; }
    }
}
