/*
 * Declares the telemetry contract: events and metrics with optional string properties, numeric
 * metrics and timestamp, plus flushing buffered items and resetting the channel.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Suite.Telemetry
{
    public interface ITelemetryProvider
    {
        void TrackEvent(string trackName, Dictionary<string, string>? properties = null, Dictionary<string, double>? metrics = null, DateTimeOffset? timeStamp = null);

        void TrackMetric(string metricName, double value, Dictionary<string, string>? properties = null, DateTimeOffset? timeStamp = null);

        void Flush();

        void ResetChannel();
    }
}
