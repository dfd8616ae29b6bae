using Zallevia.Connection.Contract.Device;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Net.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Zallevia.DeviceServices
{
    using System;
    using Zallevia.DeviceServices.DeviceFunctions;
    using Zallevia.Scan.WhereAreYou;
    using Zallevia.Scan.CIX;
    using Zallevia.Sys.Net;
    using Zallevia.Scan.TaltetoMulticast;

    /// <summary>
    /// Protocols can extend CommunicationSettings with protocol specific needs...
    /// </summary>
    public static class CommunicationSettingsHelper
    {
        /// <summary>
        /// Current subnet mask
        /// </summary>
        public const string Subnetmask = "Subnetmask";

        /// <summary>
        /// Current gateway address
        /// </summary>
        public const string Gateway = "Gateway";

        /// <summary>
        /// Current DNS server
        /// </summary>
        public const string Dns = "DNS";

        /// <summary>
        /// Flag indicating if DHCP is running
        /// </summary>
        public const string Dhcp = "DHCP";

        /// <summary>
        /// Current device name
        /// </summary>
        public const string DeviceName = "DeviceName";

        /// <summary>
        /// Current device type
        /// </summary>
        public const string DeviceType = "DeviceType";

        /// <summary>
        /// Current protocol name
        /// </summary>
        public const string ProtocolName = "ProtocolName";

        /// <summary>
        /// Current MAC address
        /// </summary>
        public const string Mac = "MAC";

        /// <summary>
        /// Current serial number
        /// </summary>
        public const string SerialNumber = "SerialNumber";

        /// <summary>
        /// Current SW-Version
        /// </summary>
        public const string SwVersion = "SWVersion";

        /// <summary>
        /// Current Application version
        /// </summary>
        public const string AppVersion = "AppVersion";

        /// <summary>
        /// Device char description
        /// </summary>
        public const string DeviceDescription = "DeviceDescription";

        /// <summary>
        /// Representation for <see cref="Device.Type"/>, valid values are:<br />
        /// <c>“DHCP”</c> (client request) or<br />
        /// <c>“DHCP_AND_AUTO_IP”</c> (client request) or<br />
        /// <c>“DHCP_ONLY”</c> (server request) or<br />
        /// <c>“MANUAL”</c> (server request).
        /// </summary>
        public const string IpAddressConfigPossibility = "IpAddressConfigPossibility";
        
        /// <summary>
        /// Password required?
        /// </summary>
        public const string IsPwdRequired = "IsPwdRequired";
        public const string IsParallelDownloadSupported = "IsParallelDownloadSupported";
        public const string IsIdentifyRunning = "IsIdentifyRunning";

        /// <summary>
        /// Debug Prefix
        /// </summary>
        public const string DebugPrefix = "Debug_";

        /// <summary>
        /// ENGP Supported flag
        /// </summary>
        public const string EngpSupported = "ENGPSupported";

        /// <summary>
        /// ENGPoverENGT Supported flag
        /// </summary>
        public const string EngPoverEngtSupported = "ENGPoverENGTSupported";

        /// <summary>
        /// Hardware Type name (device name)
        /// </summary>
        public const string HardwareTypeName = "HardwareTypeName";

        /// <summary>
        /// Device Type DisplayName (e.g. CECC D)
        /// </summary>
        public const string DeviceTypeDisplayName = "DeviceTypeDisplayName";

        /// <summary>
        /// Net Object id name
        /// </summary>
        public const string NocCode = "NocCode";

        /// <summary>
        /// Homepage Supported flag
        /// </summary>
        public const string IsHomepageSupported = "IsHomepageSupported";

        /// <summary>
        /// Message before firmware download
        /// </summary>
        public const string MessageBeforeDownload = "MessageBeforeDownload";

        /// <summary>
        /// Indicates whether device name setting is suppported
        /// </summary>
        public const string IsDeviceNameSettingPossible = "IsDeviceNameSettingPossible";

        /// <summary>
        /// Indicated whether dnd server setting is supported
        /// </summary>
        public const string IsDnsSettingPossible = "IsDnsSettingPossible";

        /// <summary>
        /// The communication settings can be extended with some additional parameters (mainly for specific protocols)...
        /// The value for this key is encapsulated in a ComplexVar!
        /// </summary>
        public const string AdditionalCommunicationParametersConst = "AdditionalCommunicationParam";

        /// <summary>
        /// DHCP-Server-Mode: DHCPMessageType RDVariable <br />
        /// DHCP-Client-Mode: Not used
        /// </summary>
        public const string DhcpMessageType = "DHCPMessageType";

        /// <summary>
        /// DHCP-Server-Mode: CIAddr RDVariable (client ip address), see also http://www.ietf.org/rfc/rfc2131.txt <br />
        /// DHCP-Client-Mode: ClientIpAddress RDVariable, see also http://www.ietf.org/rfc/rfc2131.txt
        /// </summary>
        public const string ClientIpAddress = "ClientIpAddress";

        /// <summary>
        /// DHCP-Server-Mode: ServerIdentifier RDVariable, see also http://www.ietf.org/rfc/rfc2131.txt <br />
        /// DHCP-Client-Mode: Not used
        /// </summary>
        public const string ServerIdentifier = "ServerIdentifier";
        
        /// <summary>
        /// DebugInfo
        /// </summary>
        public const string LocalIpAddress = "LocalIpAddress";

        /// <summary>
        /// DebugInfo
        /// </summary>
        public const string RemoteIpAddress = "RemoteIpAddress";

        /// <summary>
        /// Transaction ID
        /// </summary>
        public const string TransactionId = "TransactionId";

        /// <summary>
        /// Parameter Request List
        /// </summary>
        public const string ParameterRequestList = "ParameterRequestList";

        /// <summary>
        /// Factory Method for the most common ConnectionString.
        /// </summary>
        public static ConnectionString CommunicationSettings(System.Net.IPAddress address)
        {
            // The adapter name is fixed; only the address family is derived from the given
            // address, so an IPv6 address yields "IPv6" and anything IPv4 yields "IPv4".
            var networkAdapter = "eth0";
            var addressType = address.IsIPv4() ? "IPv4" : "IPv6";
            var networkAddress = address.ToString();

            var connectionString = new ConnectionString(networkAdapter, addressType, networkAddress);
            return connectionString;
        }

        /// <summary>
        /// Factory method which converts a <see cref="ScanInformationVar"/> to a <see cref="ConnectionString"/>.
        /// </summary>
        public static ConnectionString CommunicationSettings(ScanInformationVar device, ScanHandlerContainer container)
        {
            // Unlike the IPAddress overload, the address family here is always reported as "IPv4",
            // whatever the scanned address looks like.
            var networkAdapter = "eth0";
            var addressType = "IPv4";
            var networkAddress = device.Address;
            var details = new List<KeyValuePair<string, string>>();
            details.Add(new KeyValuePair<string, string>(DeviceName, device.DeviceName));
            details.Add(new KeyValuePair<string, string>(Subnetmask, device.Subnetmask));
            // Stored as the text of a bool, so consumers see "True" only when the scan reported
            // DHCP addressing, and "False" for any other configuration.
            details.Add(new KeyValuePair<string, string>(Dhcp, (device.AddressType == IPUtils.IPAddressConfig.DHCP).ToString()));
            // Throws ArgumentException for scan info types not handled in GetTypeSpecificInfo, so
            // the whole conversion fails for them.
            details.AddRange(GetTypeSpecificInfo(device));

            details.Add(new KeyValuePair<string, string>(DeviceType, device.DeviceType));
            details.Add(new KeyValuePair<string, string>(DeviceTypeDisplayName, device.DeviceTypeDisplayName));

            // The device's own protocol stays first; attached scan results only append protocols
            // not already listed.
            List<string> protocols = new List<string>();
            string protocolNameStr = device.ProtocolName;
            protocols.Add(protocolNameStr);

            if (device.AttachedScanInformationVars != null)
            {
                foreach (ScanInformationVar scanInformationVar in device.AttachedScanInformationVars)
                {
                    // Keeps each protocol name once, so a device seen twice over the same protocol
                    // still yields a single entry.
                    if (!protocols.Any(prot => prot == scanInformationVar.ProtocolName))
                    {
                        protocols.Add(scanInformationVar.ProtocolName);
                    }
                }

                // Starts at 1 because protocols[0] is already in protocolNameStr; with "A" plus
                // attached "B", "A", "C" the result is "A,B,C".
                for (int protocolCount = 1; protocolCount < protocols.Count; protocolCount++)
                {
                    protocolNameStr = protocolNameStr + $",{protocols[protocolCount]}";
                }
            }

            details.Add(new KeyValuePair<string, string>(ProtocolName, protocolNameStr));

            details.Add(new KeyValuePair<string, string>(Mac, device.MAC));
            details.Add(new KeyValuePair<string, string>(SerialNumber, device.SerialNumber));
            details.Add(new KeyValuePair<string, string>(SwVersion, device.SWVersion));
            details.Add(new KeyValuePair<string, string>(AppVersion, device.AppVersion));
            details.Add(new KeyValuePair<string, string>(DeviceDescription, device.GetDisplayString(false)));

            // These entries all go through DeviceTypeAttached, so a device without an attached
            // type fails the whole conversion here.
            details.Add(new KeyValuePair<string, string>(IpAddressConfigPossibility, device.DeviceTypeAttached.IPAddressConfigPossibility(device).ToString()));
            details.Add(new KeyValuePair<string, string>(IsPwdRequired, device.DeviceTypeAttached.IsPwdRequired(device).ToString()));
            details.Add(new KeyValuePair<string, string>(IsParallelDownloadSupported, device.DeviceTypeAttached.IsMultipleFirmwareDownloadPossible(device).ToString()));
            details.Add(new KeyValuePair<string, string>(IsIdentifyRunning, IdentifyDeviceFunction.IsDeviceExecutingIdentify(device).ToString()));

            details.Add(new KeyValuePair<string, string>(EngPoverEngtSupported, device.DeviceTypeAttached.SupportsENGPoverENGT(device).ToString()));
            details.Add(new KeyValuePair<string, string>(EngpSupported, device.DeviceTypeAttached.SupportsENGP(device).ToString()));
            details.Add(new KeyValuePair<string, string>(HardwareTypeName, device.DeviceTypeAttached.HardwareTypeName));
            details.Add(new KeyValuePair<string, string>(NocCode, device.DeviceTypeAttached.GetNOC(device)));
            details.Add(new KeyValuePair<string, string>(IsHomepageSupported, device.DeviceTypeAttached.IsHomePageLaunchPossible(device).ToString()));
            // Unlike the neighbouring entries this one takes the translation table from the
            // container instead of the scanned device, so the container must carry a service
            // provider.
            details.Add(new KeyValuePair<string, string>(MessageBeforeDownload, device.DeviceTypeAttached.GetMessageBeforeFirmwareDownload(container.ServiceProvider.TransTable, string.Empty, device.DisplayName())));
            details.Add(new KeyValuePair<string, string>(IsDeviceNameSettingPossible, device.DeviceTypeAttached.IsDeviceNameSettingPossible(device).ToString()));
            details.Add(new KeyValuePair<string, string>(IsDnsSettingPossible, device.DeviceTypeAttached.IsDNSServerSettingPossible(device).ToString()));

            //add additional communication params
            if (device.Contains(AdditionalCommunicationParametersConst) &&
                device[AdditionalCommunicationParametersConst] as ComplexVar != null)
            {
                foreach (Variable additionalParameter in device[AdditionalCommunicationParametersConst] as ComplexVar)
                {
                    // Additional parameters keep their own names as keys, so they can sit beside
                    // or duplicate the fixed keys above.
                    var kvPair = GetKeyValuePair(additionalParameter, additionalParameter.Name);
                    if (kvPair != null)
                    {
                        details.Add(kvPair.Value);
                    }
                }
            }

            // Every variable of the scan result is copied again under the "Debug_" prefix so its
            // raw value stays visible without clashing with the fixed keys.
            for (int i = 0; i < device.Count; i++)
            {
                var variable = device[i];
                var keyValuePair = GetKeyValuePair(variable, DebugPrefix + variable.Name);
                // Variables without a value are skipped instead of adding an empty entry.
                if (keyValuePair != null)
                {
                    details.Add(keyValuePair.Value);
                }
            }

            var connectionString = new ConnectionString(networkAdapter, addressType, networkAddress, details.ToArray());
            return connectionString;
        }

        /// <summary>
        /// converts rdVariable to key value pair
        /// </summary>
        private static KeyValuePair<string, string>? GetKeyValuePair(Variable variable, string name)
        {
            // Null variable or null value both give null, so callers can skip the entry.
            var variant = variable?.Value;
            if (variant != null)
            {
                return new KeyValuePair<string, string>(name, variant.InvariantStringValue);
            }

            return null;
        }

        /// <summary>
        /// Returns the extra network keys each known scan info type carries; the order of the type
        /// checks matters if one of these types derives from another.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> GetTypeSpecificInfo(ScanInformationVar device)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            // These two types contribute nothing beyond the common keys.
            if (device is WAYInformationVar)
            {
                return result;
            }

            if (device is DeviceInformationVar)
            {
                return result;
            }

            if (device is Zallevia.Scan.SBOxMulticast.NetInformationVar)
            {
                result.Add(new KeyValuePair<string, string>(CommunicationSettingsHelper.Gateway, ((Zallevia.Scan.SBOxMulticast.NetInformationVar)device).Gateway));
                return result;
            }

            if (device is Zallevia.Scan.NFSNetscan.NetInformationVar)
            {
                result.Add(new KeyValuePair<string, string>(CommunicationSettingsHelper.Gateway, ((Zallevia.Scan.NFSNetscan.NetInformationVar)device).Gateway));
                return result;
            }

            if (device is TaltetoInformationVar)
            {
                result.Add(new KeyValuePair<string, string>(CommunicationSettingsHelper.Gateway, ((TaltetoInformationVar)device).IPConfiguration.Gateway));
                return result;
            }

            // Only this type reports a DNS server in addition to the gateway.
            if (device is Zallevia.Scan.GenericMulticast.NetInformationVar)
            {
                result.Add(new KeyValuePair<string, string>(CommunicationSettingsHelper.Gateway, ((Zallevia.Scan.GenericMulticast.NetInformationVar)device).Gateway));
                result.Add(new KeyValuePair<string, string>(CommunicationSettingsHelper.Dns, ((Zallevia.Scan.GenericMulticast.NetInformationVar)device).DNSserver));
                return result;
            }

            // Any scan info type not listed above is rejected rather than returned without network
            // details.
            throw new ArgumentException(Properties.Resources.DeviceServices_ScanInfoNotCompatible, nameof(device));
        }
    }
}
