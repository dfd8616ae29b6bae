/*
 * Wraps a gateway node from the communication editor tree and exposes its gateway object, read by
 * property name.
 */
using _3S.CoDeSys.Core.Online;

namespace Zallevia.CoDeSys.Management.DeviceCommunicationEditor
{
    public class GatewayNetworkNode : NetworkNode
    {
        public GatewayNetworkNode(object node) : base(node)
        {

        }

        public IGateway Gateway
        {
            get
            {
                return (IGateway)GetPropertyValue("Gateway");
            }
        }
    }
}
