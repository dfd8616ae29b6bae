using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    /// <summary>
    /// This holds a single named value together with its timestamp and properties.
    /// </summary>
    public class MetricTelemetryParameters : TelemetryParametersBase
    {
        /// <summary>
        /// This member targets the following code metric: To identify the used metrics within a plug-in or Host. U9029
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Unlike event parameters, properties are required here, although null can still be
        /// passed.
        /// </summary>
        public MetricTelemetryParameters(string name, double value, DateTimeOffset timeStamp, Dictionary<string, string> properties)
           : base(name, timeStamp, properties)
        {
            this.Value = value;
        }
    }
}
