/*
 * Sends events and metrics to Application Insights through a TelemetryClient bound to one
 * TelemetryConfiguration and a ServerTelemetryChannel, which can keep unsent items in a folder on
 * disk. The constructor builds the configuration, then the channel, then the client, since each
 * step reads the field set by the one before. A tracking call with no timestamp passes its data
 * straight to the client; with a timestamp it builds the telemetry item itself so the time can be
 * set.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WindowsServer.TelemetryChannel;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Suite.Telemetry
{
    public class TelemetryProvider : ITelemetryProvider
    {
        private TelemetryConfiguration _configuration;
        private ServerTelemetryChannel _channel;
        private TelemetryClient _client;

        public TelemetryProvider(string connectionString, string id, string sessionId, string applicationVersion, string? offlineStorageFolderPath = null)
        {
            InitializeConfiguration(connectionString);
            InitializeChannel(offlineStorageFolderPath);
            InitializeClient(id, sessionId, applicationVersion);
        }

        private void InitializeConfiguration(string connectionString)
        {
            _configuration = new TelemetryConfiguration();
            _configuration.ConnectionString = connectionString;
        }

        private void InitializeChannel(string? offlineStorageFolderPath)
        {
            _channel = new ServerTelemetryChannel();
            // A null or empty path leaves StorageFolder as is; a given path is created first if it
            // does not exist.
            if (!string.IsNullOrEmpty(offlineStorageFolderPath))
            {
                if (!Directory.Exists(offlineStorageFolderPath))
                {
                    Directory.CreateDirectory(offlineStorageFolderPath);
                }
                _channel.StorageFolder = offlineStorageFolderPath;
            }
            // The channel is initialized against the configuration and then installed on it, so
            // the client created later from this configuration sends through this channel.
            _channel.Initialize(_configuration);
            _configuration.TelemetryChannel = _channel;
        }

        private void InitializeClient(string id, string sessionId, string applicationVersion)
        {
            _client = new TelemetryClient(_configuration);
            // These context values go on items this client sends, tying them to one user id,
            // session and application version.
            _client.Context.User.AuthenticatedUserId = id;
            _client.Context.Session.Id = sessionId;
            _client.Context.Component.Version = applicationVersion;
        }

        private void AddProperties(Microsoft.ApplicationInsights.DataContracts.ISupportProperties telemetryItem, Dictionary<string, string>? properties)
        {
            // A null dictionary adds nothing; otherwise each pair is copied into the item's own
            // Properties.
            if (properties == null)
                return;
            foreach (var item in properties)
            {
                telemetryItem.Properties.Add(item);
            }
        }

        public void TrackEvent(string trackName,
                               Dictionary<string, string>? properties = null,
                               Dictionary<string, double>? metrics = null,
                               DateTimeOffset? timeStamp = null
                              )
        {
            // The client's dictionary overload has no timestamp parameter, so a given timestamp
            // forces the other branch, which builds an EventTelemetry and sets Timestamp before
            // sending.
            if (!timeStamp.HasValue)
                _client?.TrackEvent(trackName, properties, metrics);
            else
            {
                var telemetryItem = new EventTelemetry(trackName);
                AddProperties(telemetryItem, properties);
                if (metrics != null)
                {
                    foreach (var item in metrics)
                    {
                        telemetryItem.Metrics.Add(item);
                    }
                }
                telemetryItem.Timestamp = timeStamp.Value;
                _client?.TrackEvent(telemetryItem);
            }
        }

        public void TrackMetric(string metricName,
                                double value,
                                Dictionary<string, string>? properties = null,
                                DateTimeOffset? timeStamp = null
                               )
        {
            // Same split as TrackEvent: a timestamp means building a MetricTelemetry so its
            // Timestamp can be set.
            if (!timeStamp.HasValue)
                _client?.TrackMetric(metricName, value, properties);
            else
            {
                var telemetryItem = new MetricTelemetry(metricName, value);
                AddProperties(telemetryItem, properties);
                telemetryItem.Timestamp = timeStamp.Value;
                _client?.TrackMetric(telemetryItem);
            }
        }

        public void Flush()
        {
            _client?.Flush();
        }

        public void ResetChannel()
        {
            // Disposes the current channel, then builds a new one from the old channel's
            // StorageFolder value and installs it on the same configuration; the client is not
            // recreated.
            _channel?.Dispose();
            InitializeChannel(_channel?.StorageFolder);
        }
    }
}
