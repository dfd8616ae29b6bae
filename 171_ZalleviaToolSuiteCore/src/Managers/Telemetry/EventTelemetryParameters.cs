/*
 * Passes the name, timestamp and properties to the base constructor and keeps an optional
 * name-to-double metrics map, which stays null when it is omitted.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    public class EventTelemetryParameters : TelemetryParametersBase
    {
        public Dictionary<string, double> Metrics { get; set; }

        public EventTelemetryParameters(string name, DateTimeOffset timeStamp, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null)
            : base(name, timeStamp, properties) 
        {
            this.Metrics = metrics;
        }
    }
}
