namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    ///<summary>
    /// NFS Netscan Services values
    ///</summary>
    public enum Service
    {
        /// <summary>
        /// Identify a device
        /// Switch specific device (requested MAC address in the byte array) in identification mode (right now three flash of the device (red) )
        /// </summary>
        IdentifyDeviceOn = 1,

        /// <summary>
        /// Get data from device using a Datagram/Broadcast message (IP-Address, Subnet, Mask, Gateway) 
        /// </summary>
        GetDeviceData,

        /// <summary>
        /// Deactivate the identification mode of a device 
        /// Switch specific device (requested MAC address in the byte array) out of identification mode 
        /// </summary>
        IdentifyDeviceOff,

        /// <summary>
        /// Change the specific device settings (IP, Subnet, Gateway Port, Ip Mode) using IAClient Authentication Protocol 
        /// </summary>
        UpdateNetworksettings
    }
}
