/*
 * EthernetDevice stores its connection string value as the "Address" parameter and reads a MAC. It
 * treats two devices as the same when their MACs match, ignoring case. ExtensionMethods gathers
 * helpers used across the device model: converting between string and SecureString, IPv4 checks,
 * parameter lookups over connection strings, replacing the password header of the network-settings
 * function, and stripping whitespace. The TryGetParameter overloads build on each other: device,
 * then connection string, then raw key/value array.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;

using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    public class EthernetDevice : Device
    {
        public EthernetDevice(IDevice innerDevice) : base(innerDevice)
        {
            // This runs before any derived constructor body, so the "Address" lookup in IPDevice
            // comes after this assignment.
            SetConnectionParameter("Address", ConnectionString.Value);

            // A RemotingException while reading the parameters is swallowed, and MAC then stays
            // null.
            try
            {
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "MAC", s => MAC = s);
            }
            catch (RemotingException)
            {
                // ignored
            }
        }

        public string MAC { get; private set; }

        /// <summary>
        /// Takes the first "MAC" parameter across all of the other device's connection strings that
        /// have non-null Parameters. It compares ignoring case, so "00:1A" and "00:1a" count as the
        /// same device.
        /// </summary>
        public override bool IsSameDevice(Device otherDevice) =>
            string.Equals(MAC, otherDevice?.ConnectionStrings.Where(cs => cs.Parameters != null).SelectMany(cs => cs.Parameters).FirstOrDefault(kv => kv.Key == "MAC").Value, StringComparison.InvariantCultureIgnoreCase);
    }

    public static class ExtensionMethods
    {
        /// <summary>
        /// A null input gives an empty string. Otherwise the secret is copied into an unmanaged
        /// Unicode buffer and read back as a managed string. The finally block then zeroes and
        /// frees that buffer, even when the read throws.
        /// </summary>
        public static string ConvertToUnsecureString(this System.Security.SecureString securePassword)
        {
            if (securePassword == null)
            {
                return string.Empty;
            }

            unsafe
            {
                IntPtr ptr = IntPtr.Zero;
                try
                {
                    ptr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                    return System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                }
            }
        }

        /// <summary>
        /// Pins the string and copies its characters into a new SecureString. It is made read-only
        /// so callers cannot append to or change it. Null throws ArgumentNullException.
        /// </summary>
        public static System.Security.SecureString ConvertToSecureString(this string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            unsafe
            {
                fixed (char* passwordChars = password)
                {
                    var securePassword = new System.Security.SecureString(passwordChars, password.Length);
                    securePassword.MakeReadOnly();
                    return securePassword;
                }
            }
        }

        /// <summary>
        /// Four address bytes mean IPv4; an IPv6 address returns 16.
        /// </summary>
        public static bool IsIPv4(this IPAddress ipAddress)
        {
            byte[] addressBytes = ipAddress.GetAddressBytes();
            return addressBytes.Length == 4;
        }

        /// <summary>
        /// Searches connection strings in order and returns the value of the first matching key. If
        /// no key matches, FirstOrDefault gives a default pair, whose Value is null.
        /// </summary>
        public static string GetParameter(this Device device, string parameterKey)
        {
            return device.ConnectionStrings
                        .SelectMany(cs => cs.Parameters)
                        .FirstOrDefault(pair => pair.Key == parameterKey)
                        .Value;
        }

        /// <summary>
        /// Copies the current headers, or starts from an empty list when they are null. It removes
        /// only the first "Password" entry, appends the new one at the end and writes a new array
        /// back. The setter therefore sees one password header after the call.
        /// </summary>
        public static void SetDeviceNetworkSettingsHeaderPassword(this Device device, string pw)
        {
            var existingHeaders = device.UpdateNetworkSettingsFunction.Headers?.ToList() ?? new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            for (int i = 0; i < existingHeaders.Count; i++)
            {
                if (existingHeaders[i].Key == "Password")
                {
                    existingHeaders.RemoveAt(i);
                    break;
                }
            }
            existingHeaders.Add(new System.Collections.Generic.KeyValuePair<string, string>("Password", pw));
            device.UpdateNetworkSettingsFunction.Headers = existingHeaders.ToArray();
        }

        /// <summary>
        /// Not an extension method: it takes the raw array and looks up "ProductKey" through the
        /// array overload.
        /// </summary>
        public static bool TryGetProductKey(System.Collections.Generic.KeyValuePair<string, string>[] parameters, out string value)
            => ExtensionMethods.TryGetParameter(parameters, "ProductKey", out value);

        public static bool TryGetMac(this Zallevia.Connection.Contract.Device.ConnectionString connectionString, out string mac)
            => TryGetParameter(connectionString, @"MAC", out mac);

        /// <summary>
        /// Unlike the IPAddress overload, this checks the connection string's metadata. It is true
        /// only when Name is "eth0" and Type is "IPv4", both compared ignoring case.
        /// </summary>
        public static bool IsIPv4(this Zallevia.Connection.Contract.Device.ConnectionString connectionString)
        {
            if(connectionString.Name.Equals("eth0", StringComparison.InvariantCultureIgnoreCase) && connectionString.Type.Equals("IPv4", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A linear scan with ordinal key equality; the first match wins. On a miss, value is null
        /// and the result is false.
        /// </summary>
        public static bool TryGetParameter(System.Collections.Generic.KeyValuePair<string, string>[] parameters, string parameterKey, out string value)
        {
            foreach(var kv in parameters)
            {
                if(kv.Key == parameterKey)
                {
                    value = kv.Value;
                    return true;
                }
            }

            value = null;
            return false;
        }

        public static bool TryGetParameter(this Zallevia.Connection.Contract.Device.ConnectionString connectionString, string parameterKey, out string value)
            => ExtensionMethods.TryGetParameter(connectionString.Parameters, parameterKey, out value);

        /// <summary>
        /// A null device is treated as having no connection strings, so the result is false.
        /// Connection strings are searched in order, and the first one holding the key supplies the
        /// value.
        /// </summary>
        public static bool TryGetParameter(this Device device, string parameterKey, out string value)
        {
            foreach (var cs in device?.ConnectionStrings ?? Enumerable.Empty<ConnectionString>())
            {
                if (cs.TryGetParameter(parameterKey, out value))
                    return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Both conditions must hold: the key must exist and its value must parse as a bool ("True"
        /// or "false"). A present value such as "yes" returns false with the out value false.
        /// </summary>
        public static bool TryGetEngpOverEngtSupported(this Device device, out bool engpOverEngtSupported)
        {
            if (device.TryGetParameter("ENGPoverENGTSupported", out var result) &&
                bool.TryParse(result, out engpOverEngtSupported))
            {
                return true;
            }

            engpOverEngtSupported = false;
            return false;
        }

        public static string RemoveWhitespace(this string input)
        {
            return new string(input.ToCharArray()
                                   .Where(c => !Char.IsWhiteSpace(c))
                                   .ToArray());
        }
    }
}
