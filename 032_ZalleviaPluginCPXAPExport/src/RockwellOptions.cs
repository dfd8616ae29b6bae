/*
 * Holds one set of export settings (name, I/O assembly mode and sizes, configuration and status
 * assemblies, web server and SNMP switches, IP address) and compares sets by value. Both named
 * constructors pass the name through GetCleanRockwellString, so Name and DefaultName start out
 * matching RockwellNameRegex or equal to FallBackName. The one-argument constructor fills the rest
 * from the GetDefault methods, some of which read properties set just before them. Equals and
 * GetHashCode cover the same thirteen properties.
 */
using System;
using System.Text.RegularExpressions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Newtonsoft.Json;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class RockwellOptions : IRockwellOptions
    {
        /// <summary>
        /// Returned when the input is null or empty, or when cleaning still cannot produce a match;
        /// it satisfies the pattern itself.
        /// </summary>
        private const string FallBackName = "RockwellExport";
        /// <summary>
        /// One to twenty characters: a letter or underscore first, then letters, digits or
        /// underscores, with no trailing underscore and no double underscore anywhere.
        /// </summary>
        private const string RockwellNameRegex = "^(?!.*_$)(?!.*__)[A-Za-z_][A-Za-z0-9_]{0,19}$";

        /// <summary>
        /// Leaves every property at its type default: Name and DefaultName stay null, and
        /// SelectedConfigurationModules stays empty.
        /// </summary>
        public RockwellOptions() { }

        public RockwellOptions(string name)
        {
            Name = DefaultName = GetCleanRockwellString(name);
            // Set before DataTypeFixed and StatusAssembly because GetDefaultStatusAssembly reads
            // AssemblyMode: Informative is not Fixed, so StatusAssembly becomes
            // StaticAssemblyWithHealthword.
            AssemblyMode = GetDefaultAssemblyMode();
            DataTypeFixed = RockwellDatatypesFixed.Segmentation;
            // Must follow the DataTypeFixed assignment, since both size defaults read it:
            // Segmentation gives 16 for input and output instead of 64.
            InputAssemblySize = GetDefaultInputAssemblySize();
            OutputAssemblySize = GetDefaultOutputAssemblySize();
            ConfigurationAssembly = GetDefaultConfigurationAssembly();
            StatusAssembly = GetDefaultStatusAssembly();
            WebServerEnable = true;
            WebServerWriteAccess = true;
            SnmpEnable = true;
        }

        public RockwellOptions(string name,
                               RockwellIOAssemblyModes assemblyMode,
                               RockwellDatatypesFixed dataTypesFixed,
                               int inputAssemblySize,
                               int outputAssemblySize,
                               RockwellConfigurationAssembly configurationAssembly,
                               string selectedConfigurationModules,
                               RockwellStatusAssembly statusAssembly,
                               bool webServerEnable,
                               bool webServerWriteAccess,
                               bool snmpEnable,
                               string ipAddress = null)
        {
            // Only the name is cleaned; the other arguments are stored as given, unchecked.
            Name = DefaultName = GetCleanRockwellString(name);
            AssemblyMode = assemblyMode;
            DataTypeFixed = dataTypesFixed;
            InputAssemblySize = inputAssemblySize;
            OutputAssemblySize = outputAssemblySize;
            ConfigurationAssembly = configurationAssembly;
            SelectedConfigurationModules = selectedConfigurationModules;
            StatusAssembly = statusAssembly;
            WebServerEnable = webServerEnable;
            WebServerWriteAccess = webServerWriteAccess;
            SnmpEnable = snmpEnable;
            IpAddress = ipAddress;
        }

        public string DefaultName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts empty rather than null, so it differs from a null passed to the full constructor,
        /// both in Equals and in GetHashCode.
        /// </summary>
        public string SelectedConfigurationModules { get; set; } = string.Empty;

        public bool IsNameValid()
        {
            // Name has a public setter and is not cleaned there, so this is the check for names
            // assigned after construction.
            return !string.IsNullOrEmpty(Name) && Regex.IsMatch(Name, RockwellNameRegex);
        }

        public RockwellIOAssemblyModes AssemblyMode { get; set; }

        public RockwellIOAssemblyModes GetDefaultAssemblyMode()
        {
            return RockwellIOAssemblyModes.Informative;
        }

        public RockwellDatatypesFixed DataTypeFixed { get; set; }

        public int InputAssemblySize { get; set; }

        public int GetDefaultInputAssemblySize()
        {
            return DataTypeFixed == RockwellDatatypesFixed.Segmentation ? 16 : 64;
        }

        public int OutputAssemblySize { get; set; }

        public int GetDefaultOutputAssemblySize()
        {
            return DataTypeFixed == RockwellDatatypesFixed.Segmentation ? 16 : 64;
        }

        public RockwellConfigurationAssembly ConfigurationAssembly { get; set; }

        public RockwellConfigurationAssembly GetDefaultConfigurationAssembly()
        {
            return RockwellConfigurationAssembly.ConfigurationAssemblyWithId;
        }

        public RockwellStatusAssembly StatusAssembly { get; set; }

        public RockwellStatusAssembly GetDefaultStatusAssembly()
        {
            return AssemblyMode == RockwellIOAssemblyModes.Fixed
                ? RockwellStatusAssembly.StaticAssemblyWithHealthwordFieldbusspecific
                : RockwellStatusAssembly.StaticAssemblyWithHealthword;
        }

        public bool WebServerEnable { get; set; }
        public bool WebServerWriteAccess { get; set; }
        public bool SnmpEnable { get; set; }
        /// <summary>
        /// Not written to or read from JSON, so a deserialized copy has a null IpAddress and is
        /// unequal to an original that had one set.
        /// </summary>
        [JsonIgnore] public string IpAddress { get; set; }

        public void SetDefaultName(string newDefaultName)
        {
            // Only DefaultName changes; Name keeps its current value.
            DefaultName = GetCleanRockwellString(newDefaultName);
        }

        private string GetCleanRockwellString(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return FallBackName;
            }

            Regex regex = new Regex(RockwellNameRegex);
            Match match = regex.Match(input);
            // Comparing the value with the input rejects a string with a trailing newline, because
            // $ also matches just before a final newline.
            if (match.Success && match.Value == input)
            {
                return input;
            }

            // Keeps the length unchanged, so the result is never empty here. For example,
            // "Valve-Terminal 1" becomes "Valve_Terminal_1" and passes.
            string output = Regex.Replace(input, "[^a-zA-Z0-9_]", "_");

            if (output.Length > 20)
            {
                output = output.Substring(0, 20);
            }

            // A name made only of digits cannot start with a digit, so "123" becomes "_123". The
            // second cut keeps a 20-digit input at 20 characters.
            if (Regex.IsMatch(output, "^\\d+$"))
            {
                output = "_" + output;

                if (output.Length > 20)
                {
                    output = output.Substring(0, 20);
                }
            }

            // Catches what replacement cannot repair, such as "My Export!" becoming "My_Export_",
            // which ends in an underscore and so falls back.
            if (!regex.Match(output).Value.Equals(output))
            {
                return FallBackName;
            }

            return output;
        }

        public override bool Equals(object obj)
        {
            return obj is RockwellOptions options &&
                Name == options.Name &&
                AssemblyMode == options.AssemblyMode &&
                DefaultName == options.DefaultName &&
                DataTypeFixed == options.DataTypeFixed &&
                InputAssemblySize == options.InputAssemblySize &&
                OutputAssemblySize == options.OutputAssemblySize &&
                ConfigurationAssembly == options.ConfigurationAssembly &&
                SelectedConfigurationModules == options.SelectedConfigurationModules &&
                StatusAssembly == options.StatusAssembly &&
                WebServerEnable == options.WebServerEnable &&
                WebServerWriteAccess == options.WebServerWriteAccess &&
                SnmpEnable == options.SnmpEnable &&
                IpAddress == options.IpAddress;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds the fields in with seed 17 and factor 23, counting null strings as 0. The
                // unchecked block lets the products wrap on overflow instead of throwing.
                return ((((((((((((17 * 23 + (Name?.GetHashCode() ?? 0))
                       * 23 + (DefaultName?.GetHashCode() ?? 0))
                       * 23 + AssemblyMode.GetHashCode())
                       * 23 + DataTypeFixed.GetHashCode())
                       * 23 + InputAssemblySize.GetHashCode())
                       * 23 + OutputAssemblySize.GetHashCode())
                       * 23 + ConfigurationAssembly.GetHashCode())
                       * 23 + (SelectedConfigurationModules?.GetHashCode() ?? 0))
                       * 23 + StatusAssembly.GetHashCode())
                       * 23 + WebServerEnable.GetHashCode())
                       * 23 + WebServerWriteAccess.GetHashCode())
                       * 23 + SnmpEnable.GetHashCode())
                       * 23 + (IpAddress?.GetHashCode() ?? 0);
            }
        }
    }
}
