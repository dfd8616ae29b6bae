/*
 * Lookup and parse helpers over string key/value data, used by Device to read connection
 * parameters and additional information. Keys are compared ordinally and case-sensitively,
 * sequences are scanned in order and the first match wins, and a null collection means nothing is
 * found. The TryParse helpers call their action only when the text parses, so bad input is
 * silently skipped.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    public static class DeviceParamHelper
    {
        /// <summary>
        /// A null key is skipped rather than passed to TryGetValue.
        /// </summary>
        public static void InvokeIfValueExists(IReadOnlyDictionary<string, string> lookUpDictionary, string key, Action<string> action)
        {
            if (lookUpDictionary == null)
            {
                return;
            }
            if (key != null && lookUpDictionary.TryGetValue(key, out string value))
            {
                action.Invoke(value);
            }
        }
        /// <summary>
        /// Stops at the first matching key, so later duplicates are ignored, matching the
        /// first-value-wins merge in the Device constructor.
        /// </summary>
        public static void InvokeIfValueExists(IEnumerable<KeyValuePair<string, string>> items, string key, Action<string> action)
        {
            if (items == null)
            {
                return;
            }
            foreach (var item in items)
            {
                if (string.Equals(item.Key, key))
                {
                    action.Invoke(item.Value);
                    return;
                }
            }
        }

        /// <summary>
        /// convert runs only on the first match and its exceptions propagate; with no match or null
        /// items the given default is returned.
        /// </summary>
        public static T GetValueOrDefault<T>(IEnumerable<KeyValuePair<string, string>> items, string key, Func<string, T> convert, T defaultValue = default(T))
        {
            if (items == null)
            {
                return defaultValue;
            }
            foreach (var item in items)
            {
                if (string.Equals(item.Key, key))
                {
                    return convert.Invoke(item.Value);
                }
            }
            return defaultValue;
        }

        public static bool TryGetParameterValue(Device device, string key, out string value)
        {
            // Connection string parameters are searched before additional information, so a key
            // present in both returns the connection string value.
            return TryGetParameterValue(device.ConnectionStrings
                .SelectMany(cs => cs.Parameters)
                .Concat(device.AdditionalInformation), key, out value);
        }

        public static bool TryGetParameterValue(IEnumerable<KeyValuePair<string, string>> parameters, string key, out string value)
        {
            // value is null whenever the result is false.
            value = null;
            if (parameters == null)
                return false;
            foreach (var item in parameters)
            {
                if (string.Equals(item.Key, key))
                {
                    value = item.Value;
                    return true;
                }
            }
            return false;
        }

        public static void TryParseIpAndInvoke(string ipAddressString, Action<IPAddress> action)
        {
            if (IPAddress.TryParse(ipAddressString, out var ipAddress))
            {
                action.Invoke(ipAddress);
            }
        }

        public static void TryParseBoolAndInvoke(string boolString, Action<bool> action)
        {
            if (Boolean.TryParse(boolString, out var boolVal))
            {
                action.Invoke(boolVal);
            }
        }

        public static void TryParseIntAndInvoke(string intString, Action<int> action)
        {
            if (Int32.TryParse(intString, out var intVal))
            {
                action.Invoke(intVal);
            }
        }

        /// <summary>
        /// A missing key gives default(DeviceIdentification), while a key present with a null or
        /// empty value gives DeviceIdentification.Empty; any other text goes to
        /// DeviceIdentification.Parse.
        /// </summary>
        public static DeviceIdentification GetDeviceIdentification(IDevice device)
        {
            return GetValueOrDefault(device.AdditionalInformation, "DeviceIdentification",
                s => !string.IsNullOrEmpty(s) ? DeviceIdentification.Parse(s) : DeviceIdentification.Empty);
        }
    }
}
