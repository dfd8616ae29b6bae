using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    /// <summary>
    /// Used for collecting event and metrics telemetry while the user is in offline mode, then transmitting when it is switched to online
    /// </summary>
    public class OfflineTelemetry
    {
        public DateTimeOffset? SessionStart { get; set; }

        /// <summary>
        /// The constructor sets neither list, so both remain null until they are assigned.
        /// </summary>
        public List<EventTelemetryParameters> Events { get; set; }

        public List<MetricTelemetryParameters> Metrics { get; set; }

        public OfflineTelemetry()
        {
            // Null means no offline session has been recorded yet.
            this.SessionStart = null;
        }
    }
}
