/*
 * Wraps a device node from the communication editor tree. It reads and writes the node's
 * description and name by member name, and it finds the gateway above the node by walking parent
 * links.
 */
using _3S.CoDeSys.Core.Online;

namespace Zallevia.CoDeSys.Management.DeviceCommunicationEditor
{
    public class DeviceNetworkNode : NetworkNode
    {
        public DeviceNetworkNode(object node) : base(node)
        {

        }

        public GatewayNetworkNode GatewayNode
        {
            get
            {
                // Starts from this node and climbs through Parent, which rewraps each ancestor via
                // Create. It returns the first gateway it finds. It returns null when the chain
                // ends, which also happens when an ancestor's type is one Create does not map.
                NetworkNode node = this;
                while ((node = node.Parent) != null)
                {
                    var gatewayNode = node as GatewayNetworkNode;
                    if (gatewayNode != null)
                    {
                        return gatewayNode;
                    }
                }
                return null;
            }           
        }

        public ITargetDescription2 DeviceDescription
        {
            get
            {
                // Uses as, so a description that does not implement ITargetDescription2 gives null
                // instead of throwing.
                return GetPropertyValue("DeviceDescription") as ITargetDescription2;
            }
        }

        public string Name
        {
            set
            {
                SetPropertyValue("Name", value);
            }
            get
            {
                return (string)GetPropertyValue("Name");
            }
        }

    }
}
