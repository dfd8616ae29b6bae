using System.Collections.Generic;
using Zallevia.Tool.Contract;
using Zallevia.Telemetry.Contract;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    public class HostTelemetryService : ITelemetry
    {
        /// <summary>
        /// This may be null; the track methods check for null before use.
        /// </summary>
        private ITelemetryManager TelemetryManager { get; }
        
        private IToolManager ToolManager { get; }

        private ITool Tool { get; }

        private string prefix { get; set; }

        /// <summary>
        /// The prefix is the tool's manifest Id followed by an underscore. It is looked up once, on
        /// first use, and then cached.
        /// </summary>
        private string Prefix
        {
            get
            {
                // An empty string counts as not yet set, so the manifest is queried again next
                // time.
                if (!string.IsNullOrEmpty(prefix))
                {
                    return prefix;
                }

                prefix = $"{ ToolManager.GetManifest(Tool).Id }_";

                return prefix;
            }
        }

        public HostTelemetryService(ITelemetryManager telemetryManager, IToolManager toolManager, ITool tool)
        {
            this.TelemetryManager = telemetryManager;
            this.ToolManager = toolManager;
            this.Tool = tool;	
        }


        /// <summary>
        /// This methodology targets the following code metric: To identify the used metrics within a plug-in or Host. U9029
        /// </summary>
        public void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null)
        {
            // If no telemetry manager was supplied, the call does nothing. The Prefix is still
            // read first, because the argument is evaluated before the null check.
            this.TelemetryManager?.TrackEvent(trackName, properties, metrics, specialPrefix: Prefix);
        }

        /// <summary>
        /// This methodology targets the following code metric: To identify the used metrics within a plug-in or Host. U9029
        /// </summary>
        public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null)
        {
            this.TelemetryManager?.TrackMetric(metricName, value, properties, specialPrefix: Prefix);
        }
    }
}
