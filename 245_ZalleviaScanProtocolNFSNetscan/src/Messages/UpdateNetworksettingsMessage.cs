using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    /// <summary>
    /// Request that changes a device's IP settings; Parse fills Acknowledge from the reply, where 0
    /// means the device accepted it.
    /// </summary>
    public abstract class UpdateNetworksettingsMessage : BroadcastMessage
    {
        public override Service Service
        {
            get { return Service.UpdateNetworksettings; }
        }

        /// <summary>
        /// IP-Address value
        /// </summary>
        public IPAddress IpAddress { get; protected set; }

        /// <summary>
        /// Value of the Subnet.
        /// </summary>
        public IPAddress SubnetMask { get; protected set; }

        /// <summary>
        /// Default gateway 
        /// </summary>
        public IPAddress Gateway { get; protected set; }

        /// <summary>
        /// Port for access through API.
        /// </summary>
        public ushort Port { get; protected set; }

        /// <summary>
        /// Method of assigning IP address
        /// </summary>
        public IpMode IpMode { get; protected set; }

        /// <summary>
        /// NFS Netscan answer - 0 is no error
        /// </summary>
        public Byte? Acknowledge { get; protected set; }

        /// <summary>
        /// Current password to change settings
        /// </summary>
        public string Password { get; protected set; }

        /// <summary>
        /// Unused, only since to provide compatibility of message for device password protection
        /// </summary>
        public string SuperPassword { get; protected set; }

        protected UpdateNetworksettingsMessage()
        {
        }

        public abstract void Parse(byte[] bytes);
    }
}
