/*
 * Holds one selectable network interface entry as an immutable key, display text and protocol
 * list, all set once in the constructor and read through INetworkInterface.
 */
using Zallevia.Connection.Contract.Scan;

namespace Zallevia.FunctionTool.DeviceServices.NetworkInterfaces
{
    public class NetworkInterface : INetworkInterface
    {
        public NetworkInterface(string key, string description, string[] protocols)
        {
            Key = key;
            Description = description;
            Protocols = protocols;
        }

        public string Key { get; }
        public string Description { get; }
        public string[] Protocols { get; }
    }
}
