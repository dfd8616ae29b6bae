/*
 * Plain data holder for a protocol's id, name and nodes; the constructor creates nodes so it
 * starts non-null.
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
