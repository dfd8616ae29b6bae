using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// The dictionary configuration of the HMI project (Dictionary.xml): its protocols, of which
    /// the editor fills the first.
    /// </summary>
    [XmlRoot("protocols")]
    public class DSProtocols
    {
        public DSProtocols()
        {
            protocols = new DSProtocol[] { new DSProtocol() };
        }

        [XmlElement("protocol")]
        public DSProtocol[] protocols;
    }

    /// <summary>
    /// The nodes (PLC aliases) of a protocol.
    /// </summary>
    public class DSProtocolNodes
    {
        public DSProtocolNodes()
        {
            nodeList = new List<node>();
        }

        [XmlElement("node")]
        public List<node> nodeList;
    }

    /// <summary>
    /// One PLC alias: its prefix and address, and the tag dictionary the HMI reads for it.
    /// </summary>
    public class node
    {
        public string id;

        public string prefix;

        public string ipAddress;

        public string dictionaryName;

        public string dictionaryPath;
    }

    /// <summary>
    /// A named symbol dictionary of the HMI project.
    /// </summary>
    [XmlRoot("dictionary")]
    public class DSDictionary
    {
        public string name;
    }
}
