using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Common.Interfaces.Telemetry
{
    /// <summary>
    /// Telemetry provider for Application Insights, determining where the tracked events from a Zallevia tool go.
    /// Is injected via <see cref="INeedTelemetryProvider"/> when instantiated.
    /// </summary>
    public interface ITelemetryProvider
    {
        /// <summary>
        /// Tracks a telemetry event.
        /// </summary>
        /// <param name="trackName">The name of the event.</param>
        /// <param name="properties">The properties of the event.</param>
        /// <param name="metrics">The custom metrics of the event.</param>
        void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        /// <summary>
        /// Tracks a telemetry metric.
        /// </summary>
        /// <param name="metricName">The name of the metric.</param>
        /// <param name="value">The value of the metric.</param>
        /// <param name="properties">The additional properties of the metric.</param>
        void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null);

        /// <summary>
        /// Appends the values of custom properties and custom metrics of a cached event or creates a new cached event if <paramref name="telemetryIdentifier"/> does not exist.
        /// </summary>
        /// <param name="telemetryIdentifier">The identifier of the cached event.</param>
        /// <param name="properties">The properties of the event.</param>
        /// <param name="metrics">The custom metrics of the event.</param>
        void AppendOrUpdateCachedTelemetryEvent(string telemetryIdentifier, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        /// <summary>
        /// Updates a cached custom metrics dictionary of a cached event if <paramref name="telemetryIdentifier"/> exists. Use <paramref name="updateFunction"/> to update the metrics.
        /// </summary>
        /// <param name="telemetryIdentifier">The identifier of the cached event.</param>
        /// <param name="updateFunction">A function to update the cached metrics.</param>
        void UpdateMetricsFromCachedTelemetryEvent(string telemetryIdentifier, Action<Dictionary<string, double>> updateFunction);

        /// <summary>
        /// Manually send the cached telemerty event with properties and custom metrics for the given <paramref name="telemetryIdentifier"/>.
        /// </summary>
        /// <param name="telemetryIdentifier">The identifier for the cached event.</param>
        void CommitEvent(string telemetryIdentifier);
    }
}
