using Zallevia.Cloud.Interfaces;
using Zallevia.Common.ExtensionMethods;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Managers.Logger;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.SDK.Threading;
using log4net.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using ITelemetryHandler = Zallevia.MyProjects.Facade.Interfaces.ITelemetryHandler;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    using Configuration = Zallevia.Cloud.Interfaces.Configuration;
    public interface ITelemetryManager
    {
        Task<List<Configuration>> ApplicationConfigurationForStartupEventTask { get; set; }
        void Initialize();
        void TrackEvent(string eventName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null, DateTimeOffset? timeStamp = default, string specialPrefix = null);
        void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null, DateTimeOffset? timeStamp = default, string specialPrefix = null);
        void Flush();
        Task<string> GetFeedbackUrlAsync();
        Task<string> GetCodesysInstallationUrlAsync();
        Task<LoginDetails> GetLoginDetailsAsync();
        Task<ApiDetails> GetWibuDetailsAsync();
    }
}
