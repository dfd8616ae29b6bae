using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WindowsServer.TelemetryChannel;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    /// <summary>
    /// Wraps one Application Insights client whose session, user and version are fixed at
    /// construction and stamped on every item it sends.
    /// </summary>
    public class TelemetryProvider
    {
        /// <summary>
        /// Used to store the configurations.
        /// </summary>
        private TelemetryConfiguration _configuration;
        /// <summary>
        /// Used to store the channel.
        /// </summary>
        private ServerTelemetryChannel _channel;
        /// <summary>
        /// Used to send the telemetry data to Microsoft's cloud.
        /// </summary>
        private TelemetryClient _client;

        /// <summary>
        /// Initialize a new instance of the class <see cref="TelemetryProvider"/>
        /// </summary>
        /// <param name="connectionString">The Microsoft Application insight instrumentation key.</param>
        /// <param name="id">Contain any id that can link the user to the telemetry data.</param>
        /// <param name="sessionId">The unique, auto generated session id.</param>
        /// <param name="applicationVersion">The application version</param>
        public TelemetryProvider(string connectionString, string id, string sessionId, string applicationVersion, string offlineStorageFolderPath = null)
        {
            // The channel is initialized against the configuration and the client is built from
            // it, so this order must hold.
            this.InitializeConfiguration(connectionString);
            this.InitializeChannel(offlineStorageFolderPath);
            this.InitializeClient(id, sessionId, applicationVersion);
        }

        /// <summary>
        /// Initialize the properties of the class <see cref="TelemetryConfiguration"/>
        /// </summary>
        /// <param name="connectionString">The Microsoft Application insight instrumentation key.</param>
        private void InitializeConfiguration(string connectionString)
        {
            this._configuration = new TelemetryConfiguration();
            this._configuration.ConnectionString = connectionString;
        }

        /// <summary>
        /// Initialize the properties of the class <see cref="ServerTelemetryChannel"/>
        /// </summary>
        private void InitializeChannel(string offlineStorageFolderPath)
        {
            this._channel = new ServerTelemetryChannel();

            // Without a folder the channel keeps its own default storage location.
            if (!string.IsNullOrEmpty(offlineStorageFolderPath))
            {
                if (!Directory.Exists(offlineStorageFolderPath))
                {
                    Directory.CreateDirectory(offlineStorageFolderPath);
                }

                _channel.StorageFolder = offlineStorageFolderPath;
            }

            // The channel is attached to the configuration only after it is initialized, so the
            // client created next uses this channel.
            _channel.Initialize(_configuration);

            _configuration.TelemetryChannel = _channel;
        }

        /// <summary>
        /// Initialize the properties of the class <see cref="TelemetryClient"/>
        /// </summary>
        /// <param name="id">Contain any id that can link the user to the telemetry data.</param>
        /// <param name="sessionId">The unique, auto generated session id.</param>
        /// <param name="applicationVersion">The application version</param>
        private void InitializeClient(string id, string sessionId, string applicationVersion)
        {
            this._client = new TelemetryClient(this._configuration);
            this._client.Context.User.AuthenticatedUserId = id;
            this._client.Context.Session.Id = sessionId;
            this._client.Context.Component.Version = applicationVersion;
        }

        /// <summary>
        /// Used to add the properties to <see cref="ISupportProperties"/> .
        /// </summary>
        /// <param name="telemetryItem">A telemetry that will be sent.</param>
        /// <param name="properties">The properties of the telemetry data.</param>
        private void AddProperties(ISupportProperties telemetryItem, Dictionary<string, string> properties)
        {
            // Null means no custom properties; nothing is added.
            if (properties == null)
                return;

            foreach (var item in properties)
            {
                // Add throws if the item already holds a key of the same name.
                telemetryItem.Properties.Add(item);
            }
        }

        /// <summary>
        /// Track an event and send it to the server telemetry channel.
        /// </summary>
        /// <param name="trackName">The name of the event to be track.</param>
        /// <param name="properties">The custom properties of the event.</param>
        /// <param name="metrics">The metrics of the event.</param>
        public void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null, DateTimeOffset? timeStamp = null)
        {
            // Without a timestamp the client stamps the event itself at send time.
            if (timeStamp == null)
            {
                _client?.TrackEvent(trackName, properties, metrics);
            }
            else
            {
                // An explicit time lets events recorded earlier be sent later with their original
                // time.
                var eventTelemetry = new EventTelemetry(trackName){Timestamp = timeStamp.Value};

                AddProperties(eventTelemetry, properties);

                if (metrics != null)
                {
                    foreach (var item in metrics)
                    {
                        eventTelemetry.Metrics.Add(item);
                    }
                }

                _client?.TrackEvent(eventTelemetry);
            }
        }

        /// <summary>
        /// Track a metric and send it to the server telemetry channel.
        /// </summary>
        /// <param name="metricName">The name of the metric to be track.</param>
        /// <param name="value">The value of the metric to be track.</param>
        /// <param name="properties">Additional custom properties.</param>
        public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null, DateTimeOffset? timeStamp = null)
        {
            if (timeStamp == null)
            {
                _client?.TrackMetric(metricName, value, properties);
            }
            else
            {
                var measurement = new MetricTelemetry(metricName, value){Timestamp = timeStamp.Value};

                AddProperties(measurement, properties);

                _client?.TrackMetric(measurement);
            }
        }

        /// <summary>
        /// Flush telemetry data over to the server telemetry channel and send it to Microsoft's cloud.
        /// </summary>
        public void Flush()
        {
            _client?.Flush();
        }

        /// <summary>
        /// Disposes the current channel and builds a new one in the same storage folder; the folder
        /// is read from the disposed instance, and the new channel replaces it in the
        /// configuration.
        /// </summary>
        public void ResetChannel()
        {
            _channel?.Dispose();
            InitializeChannel(_channel?.StorageFolder);
        }
    }
}
