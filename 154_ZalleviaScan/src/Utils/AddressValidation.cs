using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Zallevia.Scan.Utils
{
    /// <summary>
    /// Checks of the addresses a user types for a device.
    /// </summary>
    public static class AddressValidation
    {
        private static readonly Regex MacPattern = new Regex("^([0-9A-Fa-f]{2})[-:]?([0-9A-Fa-f]{2})[-:]?([0-9A-Fa-f]{2})[-:]?([0-9A-Fa-f]{2})[-:]?([0-9A-Fa-f]{2})[-:]?([0-9A-Fa-f]{2})$");

        /// <summary>
        /// True for a dotted IPv4 address with four parts (e.g. "192.168.0.1").
        /// </summary>
        public static bool IsValidIPAddress(string address)
        {
            IPAddress ip;
            return !string.IsNullOrEmpty(address) && address.Split('.').Length == 4 &&
                   IPAddress.TryParse(address, out ip) && ip.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>
        /// The MAC address in the form "00:0E:F0:12:34:56" when the text is one (with ':', '-' or no separators), else an empty string.
        /// </summary>
        public static string IsValidMAC(string address)
        {
            if (string.IsNullOrEmpty(address))
                return string.Empty;
            Match match = MacPattern.Match(address.Trim());
            if (!match.Success)
                return string.Empty;
            string[] parts = new string[6];
            for (int i = 0; i < 6; i++)
                parts[i] = match.Groups[i + 1].Value.ToUpperInvariant();
            return string.Join(":", parts);
        }

        /// <summary>
        /// True for a subnet mask: a valid IPv4 address whose one bits are contiguous from the left (0.0.0.0 excluded).
        /// </summary>
        public static bool IsValidSubnetMask(string mask)
        {
            if (!IsValidIPAddress(mask))
                return false;
            byte[] bytes = IPAddress.Parse(mask).GetAddressBytes();
            uint value = (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
            if (value == 0)
                return false;
            uint inverted = ~value;
            return (inverted & (inverted + 1)) == 0;
        }

        /// <summary>
        /// True for a host name after RFC 1123: labels of letters, digits and '-', not starting or ending with '-', at most 63 characters each.
        /// </summary>
        public static bool IsValidHostName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Length > 253)
                return false;
            foreach (string label in name.Split('.'))
            {
                if (!Regex.IsMatch(label, "^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?$"))
                    return false;
            }
            return true;
        }
    }
}
