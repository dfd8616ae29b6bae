/*
 * Lists the capture devices that can be opened, with each one's name, description and link type,
 * and computes IPv4 broadcast addresses for an operating-system network interface. Device listing
 * walks SharpPcap's capture device list and opens and closes each device in turn. Address
 * computation uses System.Net.NetworkInformation instead, so the two methods share no state and
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using SharpPcap;

namespace Zallevia.Network.Utils
{
    /// <summary>
    /// Enumerates network devices.
    /// </summary>
    public class NetworkDeviceScout : INetworkDeviceScout
    {
        /// <summary>
        /// Retrieves a collection of activated network interfaces.
        /// </summary>
        /// <returns>A collection of activated network interfaces.</returns>
        public List<NetworkDevice> GetNetworkDevices()
        {
            var devices = new List<NetworkDevice>();
            // Devices are probed one at a time, and each one that opens is closed again before the
            // next is tried.
            foreach (var registeredDevice in CaptureDeviceList.Instance)
            {
                string linkType = null;

                try
                {
                    registeredDevice.Open();
                }
                catch (PcapException)
                {
                    // Only activated interfaces are listed: one that is down can't be activated.
                    continue;
                }
                // The link type is read between Open and Close, while the device is open.
                linkType = registeredDevice.LinkType.ToString();
                registeredDevice.Close();

                devices.Add(new NetworkDevice
                {
                    Description = registeredDevice.Description,
                    Name = registeredDevice.Name?.Replace("rpcap://", string.Empty),
                    CurrentLinkType = linkType,
                });
            }

            return devices;
        }

        public IPAddress[] GetMulticastAddresses(string networkInterfaceId)
        {
            // Find target network interface
            var networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(ni => ni.Id == networkInterfaceId);
            // An id that matches no interface yields an empty array, not null.
            if (networkInterface == null)
            {
                return System.Array.Empty<IPAddress>();
            }
            
            // Calculate broadcast address(es)
            return networkInterface.GetIPProperties().UnicastAddresses
                .Where(ip => ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // IPv4 only
                .Select(ip =>
                {
                    // Both byte arrays are four long because only IPv4 entries reach this step.
                    var mask = ip.IPv4Mask.GetAddressBytes();
                    var addr = ip.Address.GetAddressBytes();
                    var broadcast = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        broadcast[i] = (byte)(addr[i] | ~mask[i]);
                    }
                    return new IPAddress(broadcast);
                })
                .ToArray();
        }
    }
}
