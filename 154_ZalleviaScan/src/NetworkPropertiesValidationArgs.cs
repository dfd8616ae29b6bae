using System;

namespace Zallevia.Scan
{
    /// <summary>
    /// The address, subnet mask and host name entered in a network properties dialog and what the check found.
    /// </summary>
    public class NetworkPropertiesValidationArgs : EventArgs
    {
        public NetworkPropertiesValidationArgs(string ipAddress, string subnetMask, string hostName)
        {
            IPAddress = ipAddress;
            SubnetMask = subnetMask;
            HostName = hostName;
            IsAddressValid = true;
            IsHostnameValid = true;
            ResultAdrMessage = string.Empty;
            ResultHostMessage = string.Empty;
        }

        /// <summary>
        /// The settings of the older network properties forms, which also take the gateway.
        /// </summary>
        public NetworkPropertiesValidationArgs(string ipAddress, string subnetMask, string gateway, string hostName)
            : this(ipAddress, subnetMask, hostName)
        {
            Gateway = gateway;
        }

        public string IPAddress { get; private set; }

        public string Gateway { get; private set; }

        public string SubnetMask { get; private set; }

        public string HostName { get; private set; }

        public bool IsAddressValid { get; set; }

        public bool IsHostnameValid { get; set; }

        public string ResultAdrMessage { get; set; }

        public string ResultHostMessage { get; set; }
    }
}
