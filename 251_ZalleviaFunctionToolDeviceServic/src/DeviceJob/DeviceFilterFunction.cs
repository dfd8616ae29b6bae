/*
 * Decides whether a hyphen-separated device type string permits a firmware download. The string is
 * split into trimmed tokens, and a family, a protocol and a series are each parsed from those same
 * tokens. The type passes only when all three parse to declared members other than their
 * placeholder values, so any part that fails to parse rejects it.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.DeviceServices;
using Zallevia.SuiteUI.Contract.Dialog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob

{
    public sealed class DeviceFilterFunction : IDeviceFilterFunction
    {
        /// <summary>
        /// Each set holds every declared member of its enum except the placeholder, so Contains
        /// also rejects a value that Enum.TryParse built from a number the enum does not declare.
        /// </summary>
        private static readonly HashSet<DeviceFamily> allowedFamilies = new HashSet<DeviceFamily>(
        Enum.GetValues(typeof(DeviceFamily)).Cast<DeviceFamily>().Where(f => f != DeviceFamily.Unknown));

        private static readonly HashSet<DeviceProtocol> requiredProtocols = new HashSet<DeviceProtocol>(
            Enum.GetValues(typeof(DeviceProtocol)).Cast<DeviceProtocol>().Where(p => p != DeviceProtocol.None));

        private static readonly HashSet<DeviceSeries> allowedSeries = new HashSet<DeviceSeries>(
            Enum.GetValues(typeof(DeviceSeries)).Cast<DeviceSeries>().Where(s => s != DeviceSeries.None));
        public event EventHandler CanExecuteChanged;

        public KeyValuePair<string, string>[] Headers { get; set; }
        public bool CanExecute => true;

        public string Name { get; protected set; }


        public bool IsFirmwareDownloadAllowed(string deviceType)
        {
            if (string.IsNullOrWhiteSpace(deviceType))
                return false;

            // RemoveEmptyEntries drops the gaps left by doubled or edge hyphens. A token made only
            // of spaces survives the split and becomes an empty string after trimming.
            string[] tokens = deviceType
                .Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.Trim())
                .ToArray();

            // Reached only when the string is nothing but hyphens, because blank input already
            // returned above.
            if (tokens.Length == 0)
                return false;

            DeviceFamily family = ParseFamily(tokens);
            DeviceProtocol protocol = ParseProtocol(tokens);
            DeviceSeries series = ParseSeries(tokens);

            // All three checks must hold, so one unparsed part rejects the whole type.
            return allowedFamilies.Contains(family)
                && requiredProtocols.Contains(protocol)
                && allowedSeries.Contains(series);
        }
        private static DeviceFamily ParseFamily(string[] tokens)
        {
            // Prefer two-token family
            if (tokens.Length >= 2)
            {
                // For tokens X and Y, the name X_Y is tried before X, so an underscore-joined
                // two-word family wins over a family named by the first token alone.
                string twoToken = tokens[0] + "_" + tokens[1];
                if (Enum.TryParse(twoToken, out DeviceFamily two))
                    return two;
            }

            if (Enum.TryParse(tokens[0], out DeviceFamily single))
                return single;

            return DeviceFamily.Unknown;
        }

        private static DeviceProtocol ParseProtocol(string[] tokens)
        {
            // The first non-numeric token that is an enum value is the protocol
            foreach (string token in tokens)
            {
                // Enum.TryParse accepts numeric strings, so without this skip a token such as 2
                // could parse to an undeclared protocol value and stop the scan.
                if (int.TryParse(token, out _))
                    continue;  // skip numeric tokens

                if (Enum.TryParse(token, out DeviceProtocol protocol))
                    return protocol;
            }

            return DeviceProtocol.None;
        }

        private static DeviceSeries ParseSeries(string[] tokens)
        {
            foreach (string token in tokens)
            {
                if (int.TryParse(token, out _))
                    continue;

                // The first matching token wins, and that token may be the same one already used
                // for the family.
                if (Enum.TryParse(token, out DeviceSeries series))
                    return series;
            }

            return DeviceSeries.None;
        }
    }
}
