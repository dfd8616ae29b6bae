/*
 * Holds a protocol's id and name plus its nodes collection, which the constructor creates empty.
 */
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class DSProtocol
    {
        public string id;

        public string name;

        public DSProtocolNodes nodes;

        public DSProtocol()
        {
            nodes = new DSProtocolNodes();
        }
    }
}
