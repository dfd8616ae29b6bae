using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.View
{
    /// <summary>
    /// Extension methods for manipulating <see cref="SecureString"/>.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Converts the specified secure password to an unsecure string.
        /// </summary>
        /// <param name="securePassword">The secure password.</param>
        /// <returns>The unsecure string.</returns>
        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            // A null secure password yields an empty string, so callers can't tell it apart from
            // an empty password.
            if (securePassword == null)
            {
                return string.Empty;
            }

            
            // Starts at zero so the finally block is harmless if the allocation throws before
            // assigning.
            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                // Zeroes the unmanaged copy before freeing it, on both the success and exception
                // paths.
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        /// <summary>
        /// Converts the specified password to a <see cref="SecureString"/>.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>The secure string</returns>
        /// <exception cref="ArgumentNullException">Null-references are not allowed.</exception>
        public static unsafe SecureString ConvertToSecureString(this string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            // create secured string
            fixed (char* passwordChars = password)
            {
                // Pinning lets the characters be copied straight into the secure string without
                // another managed copy.
                var securePassword = new SecureString(passwordChars, password.Length);
                // Read-only stops later callers from appending to or changing the password.
                securePassword.MakeReadOnly();
                return securePassword;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Net.IPAddress"/> is an IPv4 address.
        /// </summary>
        /// <param name="ipAddress">The IP address to check.</param>
        /// <returns>
        ///   <c>true</c> if this instance is IPv4; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsIPv4(this System.Net.IPAddress ipAddress)
        {
            // IPv4 addresses give 4 bytes and IPv6 give 16, so the byte count alone decides the
            // family.
            return ipAddress.GetAddressBytes().Length == 4;
        }

        /// <summary>
        /// Extracts a set of parameter values from the well-known device parameters.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="name">The name of the connection string parameter pair.</param>
        /// <param name="parameterKeys">The parameter keys.</param>
        /// <returns></returns>
        public static Dictionary<string, string> Unpack(this IDevice device, string name, params string[] parameterKeys)
        {
            // Capacity is one per requested key plus one for the address entry.
            var pairs = new Dictionary<string, string>(parameterKeys.Length + 1);

            foreach (var connectionString in device.ConnectionStrings)
            {
                if (connectionString.Name == name)
                {
                    // The address key is always added first; a requested parameter with the same
                    // key replaces it.
                    pairs.Add(ParameterKeyConstants.AddressKey, connectionString.Value);

                    foreach (var pair in connectionString.Parameters.Where(pair => parameterKeys.Contains(pair.Key)))
                    {
                        pairs[pair.Key] = pair.Value;
                    }

                    // Only the first connection string with a matching name is read; later
                    // duplicates are ignored.
                    break;
                }
            }

            return pairs;
        }

        public static string GetParameter(this IDevice device, string parameterKey)
        {
            // Searches the parameters of every connection string; if the key is absent, the
            // default pair gives a null value.
            return device.ConnectionStrings.SelectMany(cs => cs.Parameters)
                    .FirstOrDefault(pair => pair.Key == parameterKey).Value;
        }
    }
}
