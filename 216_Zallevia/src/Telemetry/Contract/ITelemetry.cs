using System.Collections.Generic;

namespace Zallevia.Telemetry.Contract
{
    /// <summary>
    /// The suite's telemetry service as seen across the plug-in boundary: events with properties
    /// and metrics, and single metric values. Properties and metrics may be null.
    /// </summary>
    public interface ITelemetry
    {
        void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        void TrackMetric(string metricName, double value, Dictionary<string, string> properties);
    }
}
