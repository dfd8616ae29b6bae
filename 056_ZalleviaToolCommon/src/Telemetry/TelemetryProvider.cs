/*
 * Sends events and metrics to an optional telemetry service and prints each event to debug output.
 * It also gathers properties and metrics per identifier in memory.
 * AppendOrUpdateCachedTelemetryEvent creates or extends an entry,
 * UpdateMetricsFromCachedTelemetryEvent lets a callback edit its metrics, and CommitEvent sends
 * the gathered values as one event named after the identifier and drops the entry. Update and
 * commit do nothing for an identifier that has no entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Zallevia.Tool.Common.Extensions;
using Zallevia.Tool.Common.Interfaces.Telemetry;

namespace Zallevia.Tool.Common.Telemetry
{
    public class TelemetryProvider : ITelemetryProvider
    {
        private class TelemetryCache
        {
            public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
            public readonly Dictionary<string, double> Metrics = new Dictionary<string, double>();
        }

        private readonly ITelemetry _telemetryService;
        private readonly Dictionary<string, TelemetryCache> _telemetryCaches = new Dictionary<string, TelemetryCache>();

        public TelemetryProvider(ITelemetry telemetryService)
        {
            // The service may be null; every forwarding call uses ?. so the provider then only
            // writes debug output.
            _telemetryService = telemetryService;
        }
        
        public void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null)
        {
            // Builds a readable dump of the event; the property and metric sections appear only
            // when their dictionary is non-empty.
            var sb = new StringBuilder("Telemetry\nTrackName: ");
            sb.Append(trackName);
            sb.Append("\n");

            if (properties != null && properties.Any())
            {
                sb.Append("Parameters:\n");
                foreach (var prop in properties)
                {
                    sb.Append("\t");
                    sb.Append(prop.Key);
                    sb.Append(" : ");
                    sb.Append(prop.Value);
                    sb.Append("\n");
                }
            }

            if (metrics != null && metrics.Any())
            {
                sb.Append("Metrics:\n");
                foreach (var metric in metrics)
                {
                    sb.Append("\t");
                    sb.Append(metric.Key);
                    sb.Append(" : ");
                    sb.Append(metric.Value);
                    sb.Append("\n");
                }
            }

            Debug.WriteLine(sb.ToString());

            _telemetryService?.TrackEvent(trackName, properties, metrics);
        }

        public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null)
        {
            _telemetryService?.TrackMetric(metricName, value, properties);
        }

        public void AppendOrUpdateCachedTelemetryEvent(string telemetryIdentifier, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null)
        {
            // The first call for an identifier creates its entry; a null identifier throws from
            // the dictionary lookup.
            if (!_telemetryCaches.TryGetValue(telemetryIdentifier, out var cache))
            {
                cache = new TelemetryCache();
                _telemetryCaches.Add(telemetryIdentifier, cache);
            }

            if (properties != null)
            {
                foreach (var property in properties)
                {
                    // Each pair is passed to the AddOrUpdate extension of the matching cached
                    // dictionary.
                    cache.Properties.AddOrUpdate(property.Key, property.Value);
                }
            }
            if (metrics != null)
            {
                foreach (var metric in metrics)
                {
                    cache.Metrics.AddOrUpdate(metric.Key, metric.Value);
                }
            }
        }

        public void UpdateMetricsFromCachedTelemetryEvent(string telemetryIdentifier, Action<Dictionary<string, double>> updateFunction)
        {
            if (_telemetryCaches.TryGetValue(telemetryIdentifier, out var cache))
            {
                // The callback gets the cached dictionary itself, so its changes are what
                // CommitEvent later sends.
                updateFunction(cache.Metrics);
            }
        }

        public void CommitEvent(string telemetryIdentifier)
        {
            if (_telemetryCaches.TryGetValue(telemetryIdentifier, out var cache))
            {
                // The entry is removed before sending, so a later append for the same identifier
                // starts from an empty cache.
                _telemetryCaches.Remove(telemetryIdentifier);
                TrackEvent(telemetryIdentifier, cache.Properties, cache.Metrics);
            }
        }
    }
}
