using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Zallevia.Sys.Net
{
    /// <summary>
    /// Operations on <see cref="System.Net.IPAddress"/> instances.
    /// </summary>
    public static class IPAddress
    {
        /// <summary>
        /// Converts a byte[] representation of an IPv4 address.
        /// </summary>
        public static string ToString(byte[] ipAddress)
        {
            try
            {
                if (ipAddress == null || ipAddress.Length != 4)
                    return "0.0.0.0";
                return Convert.ToString(ipAddress, "", ".");
            }
            catch (Exception)
            {
                return "0.0.0.0";
            }
        }

        public static byte[] ToByteArray(string ipAddress)
        {
            // Default result returned for null, unparsable or non-IPv4 input, so callers never
            // receive null.
            byte[] r = new byte[]{0, 0, 0, 0};

            try
            {
                // Try parsing string to IPAddress
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(ipAddress);
                
                // When valid return converted array, otherwise return default array (pass)
                return !ip.IsIPv4() ? r : ip.GetAddressBytes();
            }
            catch (Exception)
            {
                return r;
            }
            
        }

        /// <summary>
        /// Converts an IPv4 address to its corresponding <see cref="long"/> value.
        /// </summary>
        /// <param name="ipAddress">The IPv4 IPAddress instance to convert into a long value.</param>
        /// <returns>The long value of the IPv4 address, zero otherwise.</returns>
        public static long ToLong(this System.Net.IPAddress ipAddress)
        {
            if (ipAddress == null) return 0;
            // Both checks must pass: the byte length is four and the family is InterNetwork. Null,
            // IPv6 and other addresses all give 0, the same value as 0.0.0.0.
            if (!ipAddress.IsIPv4()) return 0;
            if (ipAddress.AddressFamily != AddressFamily.InterNetwork) return 0;

            byte[] addressBytes = ipAddress.GetAddressBytes();

            if (addressBytes.Length != 4) return 0;

            return addressBytes[0] + ((((long) addressBytes[1]) << 8)) + ((((long) addressBytes[2]) << 16)) + ((((long) addressBytes[3]) << 24));
        }

        /// <summary>
        /// Checks whether the given IPAddress instance is an IPv4 address.
        /// </summary>
        /// <param name="ipAddress">The <see cref="System.Net.IPAddress"/> instance to check for IPv4 structure.</param>
        public static bool IsIPv4(this System.Net.IPAddress ipAddress)
        {
            return ipAddress.GetAddressBytes().Length == 4;
        }

        /// <summary>
        /// Compares two IPv4 addresses.
        /// </summary>
        /// <param name="x">First IPAddress to compare.</param>
        /// <param name="y">Second IPAddress to compare.</param>
        /// <returns>-1 for x &lt; y, 0 for x == y and 1 for x &gt; y.</returns>
        /// <exception cref="ArgumentException">If x and/or y are not IPv4 addresses.</exception>
        public static int Compare(this System.Net.IPAddress x, System.Net.IPAddress y)
        {
            // Any address whose byte form is not four bytes long is rejected here, before the
            // packing reads indexes 0 to 3.
            if (!x.IsIPv4() || !y.IsIPv4())
                throw new ArgumentException(String.Format(
                    String.Format("The passed IPAddress {0} is not an IPv4 address.", !x.IsIPv4() ? x.ToString() : y.ToString())));

            ulong a = GetIPBackwards(x);
            ulong b = GetIPBackwards(y);

            if (a == b)
                return 0;
            
            return a >= b ? 1 : -1;
        }

        /// <summary>
        /// Compiles an ordered unsigned long from an IPv4 address (backwards).
        /// </summary>
        /// <param name="address">The IPAddress to build the unsigned long for.</param>
        /// <returns>An ordered unsigned long for the IPAddress (backwards).</returns>
        private static ulong GetIPBackwards(System.Net.IPAddress address)
        {
            byte[] data = address.GetAddressBytes();

            return ((ulong)data[0]) << 24 | ((ulong)data[1]) << 16 | ((ulong)data[2]) << 8 | data[3];
        }
     }
}
