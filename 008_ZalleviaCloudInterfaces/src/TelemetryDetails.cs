using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Telemetry connection string and the method names to leave out.
    /// </summary>
    public class TelemetryDetails
    {
        /// <summary>
        /// Connection string for the Azure cloud telemetry data
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Methods that shouldn't trigger a telemetry track. Any name prefixed with "/" will be interpreted as a prefix.
        /// </summary>
        public List<string> NameBlackList { get; set; }

        /// <summary>
        /// List of prefixes. All service methods that starts with a blacklisted prefix will not triggered. Use this to complete the NameBlackList, since the prefix will cover all sub level entries
        /// </summary>
        public List<string> PrefixBlackList { get; set; }
    }
}
