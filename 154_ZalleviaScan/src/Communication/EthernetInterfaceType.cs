using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// Ethernet: the local interfaces are the adapters that are up and have an IPv4 address.
    /// </summary>
    public class EthernetInterfaceType : InterfaceType
    {
        public static readonly EthernetInterfaceType Instance = new EthernetInterfaceType();

        private EthernetInterfaceType() : base("Ethernet Port")
        {
        }

        public override bool IsNetwork
        {
            get { return true; }
        }

        public override IList<Interface> LocalInterfaces
        {
            get
            {
                List<Interface> result = new List<Interface>();
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus != OperationalStatus.Up)
                        continue;
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                            result.Add(new Interface(address.Address.ToString(), this));
                    }
                }
                return result;
            }
        }
    }
}
