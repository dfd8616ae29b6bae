using System.Collections.Generic;

namespace Zallevia.Tool.Common.Interfaces.Telemetry
{
    /// <summary>
    /// Represents a wrapper for a telemetry provider for Application Insights <see cref="ITelemetryProvider"/>, <see cref="INeedTelemetryProvider"/>.
    /// </summary>
    public interface ITelemetry
    {
        /// <summary>
        /// This mirrors ITelemetryProvider.TrackEvent, including its optional null dictionaries.
        /// </summary>
        void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);
        /// <summary>
        /// This mirrors ITelemetryProvider.TrackMetric; properties may be null.
        /// </summary>
        void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null);
    }
}
