using System;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    /// <summary>
    /// Message to switch device 'On'
    /// </summary>
    public class IdentifyDeviceOnMessage : BroadcastMessage
    {
        /// <summary>
        /// Constructor for message to switch device 'On'
        /// </summary>
        /// <param name="physicalAddress"></param>
        public IdentifyDeviceOnMessage(PhysicalAddress physicalAddress)
        {
            // Add two zero bytes at the beginning
            // First byte is not used in this version of the protocol. 
            // Second byte is the white flash of the device, is not used in this version of the protocol.
            byte[] temp = new byte[8];
            // The 6 MAC bytes go to positions 2-7 and the whole array is reversed, so the wire
            // carries the MAC least significant byte first, then two zero bytes.
            Array.Copy(physicalAddress.GetAddressBytes(), 0, temp, 2, 6);
            // 6 byte mac address followed by two filler bytes.
            Array.Reverse(temp);
            PhysicalAddress = new PhysicalAddress(temp);
            // Always sent as version 1 whatever version the device reported.
            Version = 1;
        }

        public override Service Service
        {
            get { return Service.IdentifyDeviceOn; }
        }
    }
}
