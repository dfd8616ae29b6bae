using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;

namespace Zallevia.Scan.Protocol.NFSNetscan
{
    public class NfsNetscanDevice
    {
        /// <summary>
        /// For a version 2 message the DNS and part number come from the V2 subclass; for version 1
        /// DNS stays null and PartNumber stays 0.
        /// </summary>
        public NfsNetscanDevice(IPEndPoint localEndPoint, GetDeviceDataMessage message)
        {
            NFSNetscanVersion = message.Version;
            LocalEndPoint = localEndPoint;
            PhysicalAddress = message.PhysicalAddress;
            IpAddress = message.IpAddress;
            SubnetMask = message.SubnetMask;
            Gateway = message.Gateway;
            Port = message.Port;
            IpMode = message.IpMode;
            HardwareTypeId = message.HardwareTypeId;
            DeviceType = message.DeviceType;
            UserDeviceName = message.UserDeviceName;
            ProductKey = message.ProductKey;
            PasswordStatus = message.PasswordStatus;
            FirmwareVersion = message.FirmwareVersion;
            if(NFSNetscanVersion == 2)
            {
                DNS = ((Messages.V2.GetDeviceDataMessageV2)message).DNS;
                PartNumber = ((Messages.V2.GetDeviceDataMessageV2)message).PartNumber;
            }
        }

        /// <summary>
        /// NFS Netscan Version
        /// </summary>
        public byte NFSNetscanVersion { get; private set; }

        /// <summary>
        /// Local end point of the scanner that found the device
        /// </summary>
        private IPEndPoint LocalEndPoint { get; set; }

        /// <summary>
        /// Value of the NFS NetScan MAC-Address
        /// </summary>
        public PhysicalAddress PhysicalAddress { get; protected set; }

        /// <summary>
        /// Value of the NFS NetScan MAC-Address
        /// </summary>
        public string MacAddress
        {
            get { return ConvertToMAC(PhysicalAddress); }
        }

        /// <summary>
        /// Value of the NFS NetScan IP-Address
        /// </summary>
        public IPAddress IpAddress { get; private set; }

        /// <summary>
        /// Value of the NFS NetScan Subnet.
        /// </summary>
        public IPAddress SubnetMask { get; private set; }

        /// <summary>
        /// Default gateway
        /// </summary>
        public IPAddress Gateway { get; private set; }

        /// <summary>
        /// Domain name server
        /// </summary>
        public IPAddress DNS { get; private set; }

        /// <summary>
        /// Port for access through API.
        /// </summary>
        public ushort Port { get; private set; }

        /// <summary>
        /// Method of assigning IP address
        /// </summary>
        public IpMode IpMode { get; private set; }

        /// <summary>
        /// Hardware ID, serves to identify the device
        /// </summary>
        public uint HardwareTypeId { get; private set; }

        /// <summary>
        /// Type of device
        /// </summary>
        public string DeviceType { get; private set; }

        /// <summary>
        /// User-defined name 
        /// </summary>
        public string UserDeviceName { get; private set; }

        /// <summary>
        /// Product key, is provided by Zallevia on order by the customer.
        /// </summary>
        public string ProductKey { get; private set; }

        /// <summary>
        /// Zallevia part number
        /// </summary>
        public uint PartNumber { get; private set; }

        /// <summary>
        /// Indicates whether the device is password-protected
        /// </summary>
        public uint PasswordStatus { get; private set; }

        /// <summary>
        /// Firmware version of the device
        /// </summary>
        public string FirmwareVersion { get; private set; }

        /// <summary>
        /// Updates the network properties of a device.
        /// </summary>
        /// <param name="ipConfiguration"></param>
        /// <param name="timeout"></param>
        /// <param name="ttl"></param>
        public bool UpdateNetworkProperties(IpConfiguration ipConfiguration, int timeout, int ttl)
        {
            UpdateNetworksettingsMessage message = null;
            if (NFSNetscanVersion == 1)
            {
                message = new Messages.V1.UpdateNetworksettingsMessageV1(PhysicalAddress, ipConfiguration);
            }
            else if(NFSNetscanVersion == 2)
            {
                message = new Messages.V2.UpdateNetworksettingsMessageV2(PhysicalAddress, ipConfiguration, UserDeviceName);
            }
            else
            {
                throw new ArgumentException("NFS Netscan Version is not supported", NFSNetscanVersion.ToString());
            }
            UdpClient client = null;
            try
            {
                // Binds to the same local address the device was found through, so the broadcast
                // leaves on the adapter that reached it.
                client = new UdpClient(LocalEndPoint);
                client.Ttl = Convert.ToInt16(ttl);
                client.EnableBroadcast = true;
                client.MulticastLoopback = false;

                byte[] byteMessage = message.ToArray();
                client.Send(byteMessage, byteMessage.Length, Scanner.Destination);

                IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
                IAsyncResult result = client.BeginReceive((asyncResult) =>
                {
                }, null);
                // Waits for one reply only; the first datagram received is taken as the answer.
                result.AsyncWaitHandle.WaitOne(timeout * 1000, false); 
                if (result.IsCompleted)
                {
                    byte[] received = client.EndReceive(result, ref remoteEndPoint);
                    message.Parse(received);
                }

                client.Close();
            }
            catch
            {
            }
            finally
            {
                if (client != null) client.Close();
            }

            // Acknowledge stays null when nothing was parsed, which gives false rather than an
            // exception.
            if(message.Acknowledge.HasValue && message.Acknowledge.Value == 0)
            {
                return true;
            }
            else if(message.Acknowledge.HasValue && message.Acknowledge.Value != 0)
            {
                throw new BroadcastMessageException(string.Format("Error updating network properties of device {0}", MacAddress), message.Acknowledge.Value);
            }

            return false;
        }

        /// <summary>
        /// Activates the visible indication (triple flash) that this specific valve is selected.
        /// </summary>
        public void ActivateIdentification()
        {
            UdpClient client = null;
            try
            {
                // Sent from the adapter the device was found on; every failure is swallowed, so
                // the caller gets no sign the flash request did not go out.
                client = new UdpClient(LocalEndPoint);
                client.EnableBroadcast = true;
                client.MulticastLoopback = false;

                IdentifyDeviceOnMessage message = new IdentifyDeviceOnMessage(PhysicalAddress);
                byte[] byteMessage = message.ToArray();
                client.Send(byteMessage, byteMessage.Length, Scanner.Destination);

                // Dont wait for any responses, but give the network some time to finalize it's send queue (Is pretty fast, therefore only 4 ms)
                Thread.Sleep(4);

                client.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (client != null) client.Close();
            }
        }

        /// <summary>
        /// Deactivates the visible indication (triple flash) that this specific valve is selected.
        /// </summary>
        public void DeactivateIdentification()
        {
            UdpClient client = null;
            try
            {
                client = new UdpClient(LocalEndPoint);
                client.EnableBroadcast = true;
                client.MulticastLoopback = false;

                IdentifyDeviceOffMessage message = new IdentifyDeviceOffMessage(PhysicalAddress);
                byte[] byteMessage = message.ToArray();
                client.Send(byteMessage, byteMessage.Length, Scanner.Destination);

                // Dont wait for any responses, but give the network some time to finalize it's send queue (Is pretty fast, therefore only 4 ms)
                Thread.Sleep(4);

                client.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (client != null) client.Close();
            }
        }

        /// <summary>
        /// Lowercase colon-separated hex, e.g. bytes 00 1A 2B give "00:1a:2b"; null gives "Not
        /// Available".
        /// </summary>
        private string ConvertToMAC(PhysicalAddress address)
        {
            string macAddress = string.Empty;
            if (address != null)
            {
                byte[] AddressBytes = address.GetAddressBytes();
                for (int i = 0; i < AddressBytes.Length; i++)
                {
                    macAddress += AddressBytes[i].ToString("x2");
                    if (i != AddressBytes.Length - 1) macAddress += ":";
                }
            }
            else
                macAddress = "Not Available";

            return macAddress;
        }
    }
}
