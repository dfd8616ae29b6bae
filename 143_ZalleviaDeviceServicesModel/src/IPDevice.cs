/*
 * Extends the Ethernet device with IP settings and the UI capability flags derived from them. The
 * constructor works in a fixed order. First it sets capabilities from a "Network Settings"
 * function and the protocol list. Next it parses addresses and flags from connection parameters.
 * Then it derives the four Enabled flags from the DHCP flag, and a last protocol-based block
 * overrides some of the parsed visibility values. Everything runs inside one try, so a
 * RemotingException stops the sequence and leaves later properties at their defaults.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.Model
{
    public class IPDevice : EthernetDevice
    {
        public IPDevice(IDevice innerDevice) : base(innerDevice)
        {
            try
            {
                // IP setting and network change share one test: a device function named exactly
                // "Network Settings".
                if (InnerDevice.GetAllDeviceFunctions().Any(function => function.Name == "Network Settings"))
                {
                    IsIpSettingPossible = true;
                    IsNetworkChangePossible = true;
                }
                else
                {
                    IsIpSettingPossible = false;
                    IsNetworkChangePossible = false;
                }

                // For these two protocols, IsNameChangePossible is assigned only when the
                // parameter exists and parses as a bool; otherwise it is not assigned here.
                if (Protocols.Contains("TaltetoMulticast") ||
                    Protocols.Contains("ZalleviaGenericMulticast"))
                {
                    DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsDeviceNameSettingPossible",
                        s =>
                        {
                            DeviceParamHelper.TryParseBoolAndInvoke(s, b => IsNameChangePossible = b);
                        });
                }
                else
                {
                    // For other protocols a present but non-boolean value leaves the flag false.
                    IsNameChangePossible = DeviceParamHelper.TryGetParameterValue(this, "IsDeviceNameSettingPossible", out var nameChangePossibleStr) && bool.TryParse(nameChangePossibleStr, out var nameChangePossible) && nameChangePossible;
                }

                // Needs at least two protocols, one of them Ethercat or Profinet. A device listing
                // only Profinet does not get the flag, and nothing here ever sets it to false.
                if (Protocols.Length > 1)
                {
                    if (Protocols.Contains("Ethercat") ||
                        Protocols.Contains("Profinet"))
                    {
                        IsFieldBusChangePossible = true;
                    }
                }

                // Each address property is set only through its callback, so a missing parameter,
                // or one the helper does not pass on, leaves it null.
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "Address",
                    s =>
                    {
                        DeviceParamHelper.TryParseIpAndInvoke(s, ip => IpAddress = ip);
                    });
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "Subnetmask",
                    s =>
                    {
                        DeviceParamHelper.TryParseIpAndInvoke(s, ip => SubnetMask = ip);
                    });
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "Gateway",
                    s =>
                    {
                        DeviceParamHelper.TryParseIpAndInvoke(s, ip => Gateway = ip);
                    });
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DNS",
                    s =>
                    {   DeviceParamHelper.TryParseIpAndInvoke(s, ip => Dns = ip);
                    });

                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsDnsSettingPossible",
                    s =>
                    {
                        DeviceParamHelper.TryParseBoolAndInvoke(s, dnsSettingPossible => IsDnsVisible = dnsSettingPossible);
                    });

                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IpAddressConfigPossibility",
                    s =>
                    {
                        // The integer 1 clears IsDhcpPossible, and any other integer, such as 0 or
                        // 2, sets it. A non-integer value leaves it unassigned here.
                        DeviceParamHelper.TryParseIntAndInvoke(s, i => IsDhcpPossible = i != 1);
                    });

                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsPwdRequired",
                    s =>
                    {
                        DeviceParamHelper.TryParseBoolAndInvoke(s, b => IsPasswordRequired = b);
                    });

                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DHCP",
                    s =>
                    {
                        DeviceParamHelper.TryParseBoolAndInvoke(s, b => IsNotStatic = b);
                    });

                // Must follow the DHCP parse. With DHCP "true" all four fields are disabled, and
                // with no DHCP parameter all four are enabled.
                IsIpAddressEnabled = !IsNotStatic;
                IsSubnetMaskEnabled = !IsNotStatic;
                IsGatewayEnabled = !IsNotStatic;
                IsDnsEnabled = !IsNotStatic;

                // Runs last on purpose, so it overrides IsDnsVisible and IsDhcpPossible read from
                // the parameters above. The first matching branch wins. A protocol set matching
                // none of them leaves IsGatewayVisible at false.
                if (Protocols.Contains("TaltetoMulticast") ||
                    Protocols.Contains("NFSNetscan") ||
                    Protocols.Contains("Ethercat") ||
                    Protocols.Contains("ZalleviaSBOxMulticast"))
                {
                    //These protocols do not support dns settings.
                    IsDnsVisible = false;
                    IsDhcpPossible = true;
                    IsGatewayVisible = true;
                }
                else if (Protocols.Contains("ZalleviaGenericMulticast") ||
                         Protocols.Contains("Profinet") ||
                         Protocols.Contains("DeviceDiscovery"))
                {
                    IsGatewayVisible = true;
                }
                else if (Protocols.Contains("ZalleviaBroadcast"))
                {
                    IsDnsVisible = false; //DNS settings disabled for festobroadcast
                    IsGatewayVisible = false;
                }
            }
            catch (RemotingException)
            {
                // ignored
            }
        }

        public IPAddress IpAddress { get; private set; }

        public IPAddress SubnetMask { get; private set; }

        public IPAddress Gateway { get; private set; }

        public IPAddress Dns { get; private set; }

        public bool IsDhcpPossible { get; private set; }

        public bool IsPasswordRequired { get; private set; }

        /// <summary>
        /// True only when the "DHCP" parameter parses to true; the four Enabled flags in the
        /// constructor are its inverse.
        /// </summary>
        public bool IsNotStatic { get; private set; }

        public bool IsDnsVisible { get; private set; }

        public bool IsGatewayVisible { get; private set; }
        public bool IsIpAddressEnabled { get; private set; }
        public bool IsSubnetMaskEnabled { get; private set; }
        public bool IsGatewayEnabled { get; private set; }
        public bool IsDnsEnabled { get; private set; }
        public bool IsIpSettingPossible { get; private set; }
    }
}
