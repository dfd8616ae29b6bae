/*
 * Chooses the Device subclass for a connection-service device: the Type of its first connection
 * string decides between IPDevice and DhcpDevice, and sub-scan results always become
 * SubScanDevice.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public static class DeviceFactory
    {
        public static Device CreateDeviceWrapper(Connection.Contract.Device.IDevice device)
        {
            if (!IsDhcpDevice(device))
            {
                return new IPDevice(device);
            }
            else
            {
                return new DhcpDevice(device);
            }
        }

        public static Device CreateDeviceFromSubScanWrapper(Connection.Contract.Device.IDevice device)
        {
            return new SubScanDevice(device);
        }

        private static bool IsDhcpDevice(IDevice host)
        {
            var connectionStrings = host?.ConnectionStrings;
            if (connectionStrings == null || connectionStrings.Length == 0)
            {
                return false;
            }
            // Only the first connection string counts and the match is case-sensitive, so "dhcp"
            // or a DHCP entry in second place yields IPDevice, as do a null device and an empty
            // list.
            return connectionStrings[0].Type == "DHCP";
        }
    }
}
