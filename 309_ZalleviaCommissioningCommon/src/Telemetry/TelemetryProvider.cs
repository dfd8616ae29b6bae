/*
 * Sends telemetry events and metrics to an optional tool sink and keeps per-event caches that are
 * built up over several calls before being sent. AppendOrUpdateCachedTelemetryEvent creates a
 * cache for a track name or merges into it, and the metric accessors read or change that cache.
 * CommitEvent removes the cache and sends its contents through TrackEvent. At Debug feature level,
 * TrackEvent also writes a readable dump to the debug output before forwarding.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Helpers;
using Zallevia.Commissioning.Common.Interfaces.Telemetry;

namespace Zallevia.Commissioning.Common.Telemetry
{
    public class TelemetryProvider : ITelemetryProvider
    {
        private readonly IToolTelemetry _toolTelemetry;

        /// <summary>
        /// Pending events, keyed by track name; an entry lives from its first append until
        /// CommitEvent removes it.
        /// </summary>
        private readonly Dictionary<string, TelemetryCache> _telemetryCaches =
            new Dictionary<string, TelemetryCache>();

        public TelemetryProvider(IToolTelemetry toolTelemetry)
        {
            _toolTelemetry = toolTelemetry;
        }

        public void TrackEvent(string trackName, Dictionary<string, string> properties = null,
            Dictionary<string, double> metrics = null)
        {
            // The dump is built only at Debug level, so other levels skip the string formatting;
            // it is written even when no sink is set.
            if (DebugConfiguration.DebugFeatureLevel == DebugFeatureLevel.Debug)
            {
                var dump = new StringBuilder($"{nameof(Telemetry)}\n");
                dump.Append($"TrackName: {trackName}");
                dump.Append($"\n");
                if (properties != null && properties.Any())
                {
                    dump.Append("Parameters:\n");
                    foreach (var keyValuePair in properties)
                    {
                        dump.Append($"\t{keyValuePair.Key} : {keyValuePair.Value}");
                        dump.Append($"\n");
                    }
                }

                if (metrics != null && metrics.Any())
                {
                    dump.Append("Metrics:\n");
                    foreach (var keyValuePair in metrics)
                    {
                        dump.Append($"\t{keyValuePair.Key} : {keyValuePair.Value}");
                        dump.Append($"\n");
                    }
                }
                Debug.WriteLine(dump.ToString());
            }


            // With no sink, tracking does nothing apart from the debug dump.
            _toolTelemetry?.TrackEvent(trackName, properties, metrics);
        }

        public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null)
        {
            _toolTelemetry?.TrackMetric(metricName, value, properties);
        }

        public void AppendOrUpdateCachedTelemetryEvent(string trackName, Dictionary<string, string> properties = null,
            Dictionary<string, double> metrics = null)
        {
            if (!_telemetryCaches.TryGetValue(trackName, out var cache))
            {
                // On the first append for a name, the cache takes the caller's dictionaries
                // themselves rather than copies, so later changes the caller makes to them show up
                // in the pending event.
                cache = new TelemetryCache(properties, metrics);
                _telemetryCaches.Add(trackName, cache);
            }
            else
            {
                // On later appends, each given key is merged into the existing cache through
                // AddOrUpdate; a null argument leaves that part of the cache untouched.
                if (properties != null)
                    foreach (var keyValuePair in properties)
                        cache.Properties.AddOrUpdate(keyValuePair.Key, keyValuePair.Value);
                if (metrics != null)
                    foreach (var keyValuePair in metrics)
                        cache.Metrics.AddOrUpdate(keyValuePair.Key, keyValuePair.Value);
            }
        }

        public double? GetMetricValueOfCachedTelemetryEvent(string trackName, string metricName)
        {
            // Returns null when the track is not cached or has no such metric; the indexer lookup
            // runs only after both were found.
            return _telemetryCaches.GetValueOrDefault(trackName)?.Metrics?.ContainsKey(metricName) == true
                ? _telemetryCaches[trackName].Metrics[metricName]
                : (double?)null;
        }

        /// <summary>
        /// Unlike the append method, this never creates a cache: it returns false when nothing is
        /// pending under the name, and true after setting or adding the metric.
        /// </summary>
        public bool AddOrUpdateMetricValueOfCachedTelemetryEvent(string trackName, string metricName, double value)
        {
            var cachedTrack = _telemetryCaches.GetValueOrDefault(trackName);
            if (cachedTrack == null)
                return false;
            if (cachedTrack.Metrics.ContainsKey(metricName))
                cachedTrack.Metrics[metricName] = value;
            else
                cachedTrack.Metrics.Add(metricName, value);
            return true;
        }

        public void CommitEvent(string trackName)
        {
            if (_telemetryCaches.TryGetValue(trackName, out var cache))
            {
                // The entry is removed before sending, so a later append for the same name starts
                // a fresh cache; unknown names are ignored.
                _telemetryCaches.Remove(trackName);
                TrackEvent(trackName, cache.Properties, cache.Metrics);
            }
        }

        /// <summary>
        /// Pending properties and metrics of one event; each dictionary either starts empty or is
        /// the one supplied to the constructor.
        /// </summary>
        private class TelemetryCache
        {
            public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
            public readonly Dictionary<string, double> Metrics = new Dictionary<string, double>();

            public TelemetryCache(Dictionary<string, string> properties,
                Dictionary<string, double> metrics)
            {
                if (properties != null)
                    Properties = properties;
                if (metrics != null)
                    Metrics = metrics;
            }
        }
    }
}
