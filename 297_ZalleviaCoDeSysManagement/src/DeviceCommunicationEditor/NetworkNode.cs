/*
 * Base for the node wrappers. Create picks the wrapper subclass from the raw node's runtime type
 * name, and Parent sends the raw parent through Create, so every navigation step returns a wrapper
 * or null.
 */
using Zallevia.CoDeSys.Shared;

namespace Zallevia.CoDeSys.Management.DeviceCommunicationEditor
{
    public abstract class NetworkNode : ReflectBase
    {
        public NetworkNode(object node) : base(node)
        {

        }

        public static Management.DeviceCommunicationEditor.NetworkNode Create(object node)
        {
            if (node != null)
            {
                // Compares the exact full name of the runtime type, so a subclass of either raw
                // type falls to default and gives null like any unknown type. Null input also
                // gives null.
                switch (node.GetType().FullName)
                {
                    case ("_3S.CoDeSys.DeviceCommunicationEditor.GatewayNetworkNode"):
                        {
                            return new GatewayNetworkNode(node);
                        }
                    case ("_3S.CoDeSys.DeviceCommunicationEditor.DeviceNetworkNode"):
                        {
                            return new DeviceNetworkNode(node);
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            return null; // Unknown network node type
        }

        public Management.DeviceCommunicationEditor.NetworkNode Parent
        {
            get { return Create(GetPropertyValue("Parent")); }
        }

    }
}
