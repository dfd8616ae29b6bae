using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    /// <summary>
    /// Message to get Device data.
    /// </summary>
    public abstract class GetDeviceDataMessage : BroadcastMessage
    {
        /// <summary>
        /// Base request sent to discover devices; the broadcast address is 8 bytes of 255 so every
        /// device takes the request as its own.
        /// </summary>
        public override Service Service
        {
            get { return Service.GetDeviceData; }
        }

        public GetDeviceDataMessage()
        {
            PhysicalAddress = new PhysicalAddress(new byte[] { 255, 255, 255, 255, 255, 255, 255, 255 });
            IpAddress = new IPAddress(0);
            SubnetMask = new IPAddress(0);
            Gateway = new IPAddress(0);
            DeviceType = string.Empty;
            UserDeviceName = string.Empty;
            ProductKey = string.Empty;
        }

        /// <summary>
        /// Value of the NFS NetScan IP-Address 
        /// </summary>
        public IPAddress IpAddress { get; protected set; }

        /// <summary>
        /// Value of the NFS NetScan Subnet.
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
        /// Hardware ID, serves to identify the device
        /// </summary>
        public uint HardwareTypeId { get; protected set; }

        /// <summary>
        /// Type of device 
        /// </summary>
        public string DeviceType { get; protected set; }

        /// <summary>
        /// User-defined name 
        /// </summary>
        public string UserDeviceName { get; protected set; }

        /// <summary>
        /// Product key, is provided by Zallevia on order by the customer. 
        /// </summary>
        public string ProductKey { get; protected set; }

        /// <summary>
        /// Indicates whether the device is password-protected 
        /// </summary>
        public uint PasswordStatus { get; protected set; }

        /// <summary>
        /// Firmware version of the device 
        /// </summary>
        public string FirmwareVersion { get; protected set; }

        public abstract void Parse(byte[] bytes);

        /// <summary>
        /// Reads only the header to learn the reply's version and returns a fresh message of that
        /// version with the same id. Throws on versions other than 1 and 2.
        /// </summary>
        public GetDeviceDataMessage CheckVersion(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // Header
                    ParseHeader(reader);

                    switch(Version)
                    {
                        // Read protocol version 1.
                        case 1:
                            return new V1.GetDeviceDataMessageV1(this.MessageId);
                        // Read protocol version 2.
                        case 2:
                            return new V2.GetDeviceDataMessageV2(this.MessageId);
                        default:
                            throw new ArgumentException("Invalid identifier", "bytes");
                    }
                }
            }
        }
    }
}
