/*
 * Holds the packet header and the remote and local addresses of a device, all set once in the
 * constructor, and matches a given address against the remote one.
 */
using Zallevia.Scan.Protocol.Multicast.Packet;
using System;
using System.Net;

namespace Zallevia.Scan.GenericMulticast
{
    public class DeviceIdentifier : IDeviceIdentifier
    {
        public IPAddress RemoteAddress { get; private set; }  
        public IPAddress LocalAddress { get; private set; }
        public IHeader Header { get; private set; }

        public DeviceIdentifier(IHeader header, IPAddress remoteAddress , IPAddress localAddress)
        {
            Header = header;
            LocalAddress = localAddress;
            RemoteAddress = remoteAddress ;
        }

        public bool IsDevice(IPAddress ipAddress)
        {
            // A null argument returns false before any comparison; otherwise IPAddress.Equals
            // compares the address values, not the object references.
            return ipAddress != null && RemoteAddress.Equals( ipAddress );
        }
    }
}
