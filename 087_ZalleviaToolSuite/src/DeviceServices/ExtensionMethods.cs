/*
 * Builds a dictionary of values for a device. Its "Address" entry joins the values of all of the
 * device's connection strings with ", ". The remaining entries come from the first connection
 * string only: all of its parameters when no keys are given, or otherwise just those whose key is
 * in parameterKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.DeviceServices
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Unpacks all values for a device.
        /// </summary>
        /// <param name="device">Target device</param>
        /// <param name="name">Device name</param>
        /// <param name="parameterKeys">Parameter keys</param>
        /// <returns>Dictionary of all parameter key-value pairs</returns>
        public static Dictionary<string, string> Unpack(this DeviceWrapper device, string name, params string[] parameterKeys)
        {
            // The capacity is only a size hint: one slot for each requested key plus one for
            // Address.
            var parameters = new Dictionary<string, string>(parameterKeys.Length + 1)
            {
                { "Address", string.Join(", ", device.ConnectionStrings.Select(cs => cs.Value)) }
            };

            foreach (var connectionString in device.ConnectionStrings)
            {
                if (parameterKeys.Length == 0)
                {
                    foreach (var parameter in connectionString.Parameters)
                        parameters[parameter.Key] = parameter.Value;

                    break;
                }
                else
                {
                    foreach (var parameter in connectionString.Parameters.Where(pair => parameterKeys.Contains(pair.Key)))
                    {
                        // Assigning by indexer lets a repeated key, or a parameter named
                        // "Address", overwrite the earlier entry.
                        parameters[parameter.Key] = parameter.Value;
                    }
                }

                // Both branches stop here, so later connection strings never add parameters. With
                // no connection strings, only Address is returned, as an empty string.
                break;
            }

            return parameters;
        }
    }
}
