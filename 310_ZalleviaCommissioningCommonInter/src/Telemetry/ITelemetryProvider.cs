namespace Zallevia.Commissioning.Common.Interfaces.Telemetry
{
    using System.Collections.Generic;

    // Implemented by Zallevia.Commissioning.Common.Telemetry.TelemetryProvider, which wraps the host's tool telemetry
    // (only the two calls it makes).

    public interface ITelemetryProvider
    {
        void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null);

        void AppendOrUpdateCachedTelemetryEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        double? GetMetricValueOfCachedTelemetryEvent(string trackName, string metricName);

        bool AddOrUpdateMetricValueOfCachedTelemetryEvent(string trackName, string metricName, double value);

        void CommitEvent(string trackName);
    }

    public interface IToolTelemetry
    {
        void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null);

        void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null);
    }
}
