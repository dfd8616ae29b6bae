/*
 * Holds one telemetry record, a name, a timestamp and a string property map, stored exactly as
 * passed to the constructor and settable afterwards.
 */
namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    using System;
    using System.Collections.Generic;

    public class TelemetryParametersBase
    {
        public string Name { get; set; }

        public DateTimeOffset TimeStamp { get; set; }

        public Dictionary<string, string> Properties { get; set; }

        public TelemetryParametersBase(string name, DateTimeOffset timeStamp, Dictionary<string, string> properties = null)
        {
            this.Name = name;
            this.TimeStamp = timeStamp;
            // Stays null when no map is passed.
            this.Properties = properties;
        }

    }
}
